/*
 * Checks that the root page links to every listed demo action under /Demo/.
 */
using Xunit;

namespace SollaTor.Tests;

public class IndexTests : Demo
{
    [Fact]
    public void IndexLinksToEveryPage()
    {
        var page = Get("/");
        // Each href is matched exactly, so a renamed action or route breaks it.
        foreach (var action in new[] { "CustomFormIndex", "CustomFormwithBasicHtml", "CustomFormwithRatioIndex", "CustomFormwithClientRatioIndex", "EmbeddedFormIndex",
                     "EmbeddedFormwithBasicHtml", "TransactionList", "TransactionDetail", "CreateMailOrder", "MarkTransfer", "EasyPaymentIndex", "TDSInitialIndex" })
            Assert.Contains($"href=\"/Demo/{action}\"", page);
    }
}
