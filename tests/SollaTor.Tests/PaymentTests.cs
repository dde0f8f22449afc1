/*
 * Drives the payment demo pages through the Demo base helpers and checks the rendered result rows.
 * Direct payments cover approval, a bank decline and a gateway refusal; the 3-D Secure flow covers
 * the intermediate page, a card charged at once and a rejected amount.
 */
using Xunit;

namespace SollaTor.Tests;

public class PaymentTests : Demo
{
    /// <summary>
    /// Test cards, each used only in the role its name gives.
    /// </summary>
    private const string Pays = "4155650100416111", NeedsTds = "5400010000000004", Declined = "4508034508034509";

    [Fact]
    public void PaymentWithoutTdsShowsTheRequestAndTheReply()
    {
        var page = Submit(Get("/Demo/EasyPaymentIndex"), null, "amount", "150000", "instalment", "3", "card_holder", "Ayşe Yılmaz", "pan", Pays, "cvc", "123", "add_commission", "true");
        Assert.Contains(Row("pan", Pays), page);
        Assert.Contains(Row("is_succeed", "True"), page);
        Assert.Contains(Row("amount", "1550.40"), page);
        Assert.Contains(Row("comission", "48.00"), page);
        Assert.Contains(Row("card_no_masked", "415565******6111"), page);
        // The transaction id varies, so only its XT-plus-digits shape is checked.
        Assert.Matches("<th>xact_id</th><td>XT\\d+</td>", page);
    }

    [Fact]
    public void PaymentWithADeclinedCardShowsTheBanksError()
    {
        var page = Submit(Get("/Demo/EasyPaymentIndex"), null, "amount", "7500", "card_holder", "Can Kaya", "pan", Declined, "cvc", "123");
        Assert.Contains(Row("is_succeed", "False"), page);
        Assert.Contains(Row("bank_error_message", "Red - Onaylanmadı"), page);
    }

    [Fact]
    public void PaymentThatTheGatewayRefusesShowsTheFormWithTheError()
    {
        // An unknown card gives an error paragraph and the re-rendered form instead of a result.
        var page = Submit(Get("/Demo/EasyPaymentIndex"), null, "amount", "7500", "card_holder", "Can Kaya", "pan", "1111222233334444", "cvc", "123");
        Assert.Contains("<p class=\"error\">Kart bulunamadı.</p>", page);
        Assert.Contains("name=\"pan\"", page);
    }

    [Fact]
    public void TdsPaymentGoesThroughTheTdsPageToTheCharge()
    {
        var initial = Submit(Get("/Demo/TDSInitialIndex"), null, "amount", "50000", "card_holder", "Mehmet Demir", "pan", NeedsTds, "cvc", "123");
        Assert.Contains("id=\"tds-form\"", initial);
        // The returned page's first action attribute holds the 3-D Secure page's address, which is
        // fetched next.
        var tdsPage = Get(System.Text.RegularExpressions.Regex.Match(initial, "action=\"([^\"]*)\"").Groups[1].Value);
        // 50000 shows as 500,00 TL: amounts are entered in hundredths.
        Assert.Contains("500,00 TL", tdsPage);
        var page = Submit(tdsPage);
        // Submitting that page unchanged must land on TDSCharge.
        Assert.Equal(App + "Demo/TDSCharge", LastUrl);
        Assert.Contains(Row("is_tds", "True"), page);
        Assert.Contains(Row("is_succeed", "True"), page);
        Assert.Contains(Row("amount", "500"), page);
    }

    [Fact]
    public void TdsPaymentWithACardWithoutTheTdsStepIsChargedAtOnce()
    {
        var page = Submit(Get("/Demo/TDSInitialIndex"), null, "amount", "50000", "card_holder", "Ali Veli", "pan", Pays, "cvc", "123");
        // Here the first submission already yields the result page.
        Assert.Contains("3-D Secure ödeme sonucu", page);
        Assert.Contains(Row("is_tds", "False"), page);
        Assert.Contains(Row("is_succeed", "True"), page);
    }

    [Fact]
    public void TdsPaymentThatTheGatewayRefusesShowsTheFormWithTheError()
    {
        var page = Submit(Get("/Demo/TDSInitialIndex"), null, "amount", "0", "card_holder", "Ali Veli", "pan", Pays, "cvc", "123");
        // The expected text uses the HTML-encoded character as the page renders it.
        Assert.Contains("<p class=\"error\">Tutar ge&#231;ersiz: 0</p>", page);
    }
}
