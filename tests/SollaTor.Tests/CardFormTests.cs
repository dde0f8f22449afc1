/*
 * Pays end to end through each of the demo's card form pages. Each test fills the demo's form and
 * reaches the gateway's card form, either directly or through an iframe. It then submits a test
 * card and checks the ChargeTransaction page that the gateway's auto-posting return page leads to.
 * PayByCard holds that shared card step and its checks.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace SollaTor.Tests;

public class CardFormTests : Demo
{

    // The card goes to the gateway, which sends session_id, token_id and ref_val on to ChargeTransaction.
    private string PayByCard(string cardPage)
    {
        var returnPage = Submit(cardPage, "/card", "card_holder", "Ayşe Yılmaz", "pan", "4155650100416111", "month", "12", "year", "2030", "cvc", "123");
        // With no action given, Submit posts the first form, which is the hidden return form, just
        // as the page's script would.
        var result = Submit(returnPage);
        Assert.Equal(App + "Demo/ChargeTransaction", LastUrl);
        Assert.Matches("<th>ref_val</th><td>REF\\d+</td>", result);
        Assert.Contains(Row("is_succeed", "True"), result);
        return result;
    }

    /// <summary>
    /// The iframe src is HTML-decoded first, since otherwise its &amp;amp; separators would stay in
    /// the query.
    /// </summary>
    private string Embedded(string page) => Get(WebUtility.HtmlDecode(Regex.Match(page, "<iframe[^>]*src=\"([^\"]*)\"").Groups[1].Value));

    [Fact]
    public void CustomFormChargesTheAmountAndOptionsKeptInSession()
    {
        var page = Submit(Get("/Demo/CustomFormIndex"), null, "data_amount", "1500.00", "data_installments", "3", "data_add_commission_amount", "true", "data_description", "Kira", "data_button_label", "Hemen öde");
        Assert.Contains("Tutar: 1500,00 TL", page);
        Assert.Contains("<p>Kira</p>", page);
        Assert.Contains("Hemen &#246;de</button>", page);
        var result = PayByCard(page);
        Assert.Contains(Row("instalment", "3"), result);
        // With the commission added, 1500 gains 48.00 commission and 2.40 tax. These are the same
        // rates that turn 1000 into 1033.60 in the ratio test.
        Assert.Contains(Row("amount", "1550.40"), result);
    }

    [Fact]
    public void CustomFormInBasicHtmlChargesItsPresetAmount()
    {
        var page = Get("/Demo/CustomFormwithBasicHtml");
        Assert.Contains("Tutar: 1500,00 TL", page);
        var result = PayByCard(page);
        Assert.Contains(Row("amount", "1500"), result);
        // Without the commission added, the amount stays 1500 and the 27.00 commission is taken
        // from the net instead.
        Assert.Contains(Row("comission", "27.00"), result);
    }

    [Fact]
    public void CustomFormWithRatiosShowsEachBanksTableWithTheCommissionAdded()
    {
        var page = Submit(Get("/Demo/CustomFormwithRatioIndex"), null, "data_amount", "1000", "data_add_commission_amount", "true");
        Assert.Contains("<h2>Deneme Bankası</h2>", page);
        // For 3 instalments, 1000 plus 32.00 commission and 1.60 tax gives 1033.60, and 1033.60 /
        // 3 rounds to 344.53.
        Assert.Contains("<tr><td>3</td><td>344.53</td><td>1033.60</td><td>32.00</td></tr>", page);
        Assert.Contains("<tr><td>9</td><td>120.91</td><td>1088.20</td><td>84.00</td></tr>", page);
        // 1018.90 is 1000 plus 18.00 commission and 0.90 tax. This is the rate that gives 27.00 on
        // 1500 in the basic form test.
        Assert.Contains(Row("amount", "1018.90"), PayByCard(page));
    }

    [Fact]
    public void RatiosWithoutTheCommissionAddedKeepTheAmount()
    {
        var page = Submit(Get("/Demo/CustomFormwithRatioIndex"), null, "data_amount", "1000");
        // Without the commission added, the total stays 1000, so each of 3 instalments is 333.33;
        // the commission is still 32.00.
        Assert.Contains("<tr><td>3</td><td>333.33</td><td>1000</td><td>32.00</td></tr>", page);
    }

    [Fact]
    public void CustomFormWithClientRatiosPointsItsScriptAtTheGatewaysRatios()
    {
        var page = Submit(Get("/Demo/CustomFormwithClientRatioIndex"), null, "data_amount", "1000", "data_add_commission_amount", "true");
        var ratios = Get(WebUtility.HtmlDecode(Regex.Match(page, "data-url=\"([^\"]*)\"").Groups[1].Value));
        Assert.Contains("\"instalment\":3,", ratios);
        Assert.Contains("\"total_amount\":1033.60", ratios);
        Assert.Contains(Row("amount", "1018.90"), PayByCard(page));
    }

    [Fact]
    public void EmbeddedFormShowsTheGatewaysCardFormForTheAmountInKurus()
    {
        var page = Submit(Get("/Demo/EmbeddedFormIndex"), null, "data_amount", "1000", "data_description", "Aidat", "data_button_label", "Gönder");
        // The 1000 lira goes to the gateway as 100000 kuruş, written with &amp; because the URL
        // sits in an HTML attribute.
        Assert.Contains("amount=100000&amp;", page);
        var form = Embedded(page);
        Assert.Contains("Tutar: 1.000,00 TL", form);
        Assert.Contains("Aidat", form);
        Assert.Contains(Row("amount", "1000"), PayByCard(form));
    }

    [Fact]
    public void EmbeddedFormInBasicHtmlChargesItsPresetAmount()
    {
        var form = Embedded(Get("/Demo/EmbeddedFormwithBasicHtml"));
        Assert.Contains("Tutar: 1.500,00 TL", form);
        Assert.Contains(Row("amount", "1500"), PayByCard(form));
    }
}
