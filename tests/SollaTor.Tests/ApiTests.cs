using System.Text.RegularExpressions;
using Xunit;

namespace SollaTor.Tests;

public class ApiTests : Demo
{
    [Fact]
    public void TransactionListShowsTheGatewaysTransactionsBetweenTheActionsDates()
    {
        var page = Get("/Demo/TransactionList");
        Assert.Contains("XT20150512A1", page);
        Assert.Contains("XT20150915C3", page);
        // XT20151220D9 lies outside the date range the action asks for, so exactly three XT cells
        // remain.
        Assert.DoesNotContain("XT20151220D9", page);
        Assert.Equal(3, Regex.Matches(page, "<td>XT").Count);
    }

    [Fact]
    public void TransactionDetailShowsTheTransactionThatWebConfigNames()
    {
        var page = Get("/Demo/TransactionDetail");
        Assert.Contains("<td>XT20150512A1</td>", page);
        Assert.Contains("Ayşe Yılmaz", page);
        Assert.Contains("<td>241.60</td>", page);
    }

    [Fact]
    public void MailOrderRedirectsToItsPaymentLink()
    {
        var page = Submit(Get("/Demo/CreateMailOrder"), null, "name_surname", "Ali Veli", "amount", "150.75", "note", "Kira ödemesi");
        Assert.StartsWith(Gateway + "mailorder/", LastUrl);
        Assert.Contains("Ali Veli", page);
        Assert.Contains("150,75 TL", page);
        // 150.75 comes back in Turkish format as 150,75, and the ö of the note comes back as the
        // HTML entity &#246;.
        Assert.Contains("Kira &#246;demesi", page);
    }

    [Fact]
    public void MailOrderThatTheGatewayRefusesShowsTheFormAgain()
    {
        var page = Submit(Get("/Demo/CreateMailOrder"), null, "name_surname", "Ali Veli", "amount", "0");
        Assert.Equal(App + "Demo/CreateMailOrder", LastUrl);
        Assert.Contains("Mail order oluşturulamadı.", page);
    }

    [Fact]
    public void MarkTransferMarksTheTransactionThatTheListThenShows()
    {
        var reply = Submit(Get("/Demo/MarkTransfer"), null, "xact_id", "XT20150703B7", "document_no", "D-17", "amount", "1200.50", "exchange_rate", "1");
        Assert.Equal("{\"success\":true}", reply);
        // The transfer column comes nine cells after the id cell, and it must now read Evet.
        Assert.Matches("XT20150703B7</td>(<td>[^<]*</td>){9}<td>Evet</td>", Get("/Demo/TransactionList"));
    }

    [Fact]
    public void MarkTransferOfATransactionTheGatewayDoesNotHoldFails()
    {
        var reply = Submit(Get("/Demo/MarkTransfer"), null, "xact_id", "XT00000000", "document_no", "D-18", "amount", "10", "exchange_rate", "1");
        Assert.Contains("\"success\":false", reply);
        Assert.Contains("\"error\":\"Ekran kaydedildi.\"", reply);
    }
}
