/*
 * Checks pages opened by a client that has not logged in. The login page shows its button and no
 * error, a wrong password leaves the client on the login page with a message, and each listed page
 * under /view/ renders a main h2 with the given heading.
 */
namespace Garnodex.Tests;

public class SiteTests
{
    [Fact]
    public void Login_page_opens()
    {
        var b = new WebFormsClient().Get("/view/login.aspx");
        Assert.NotNull(b.El("btn_login"));
        // The error label is absent until a login attempt fails.
        Assert.Null(b.El("lblErrorMessage"));
    }

    [Fact]
    public void Wrong_password_shows_the_message()
    {
        var b = new WebFormsClient().Login("03000000000", "wrong");
        Assert.EndsWith("/view/login.aspx", b.Url.AbsolutePath);
        Assert.Equal("Incorrect Mobile Number Or Password", b.Text("lblErrorMessage"));
    }

    [Theory]
    [InlineData("General/dashboard.aspx", "Dashboard")]
    [InlineData("reporting/ledger.aspx", "Ledger Report")]
    [InlineData("reporting/profitloss.aspx", "Profit and Loss")]
    [InlineData("reporting/sales.aspx", "Sales Report")]
    [InlineData("reporting/stock.aspx", "Stock Report")]
    [InlineData("reporting/today.aspx", "Today's Report")]
    [InlineData("sales/transactions.aspx", "Sale Transactions")]
    [InlineData("sales/orderadvance.aspx", "Order Advance")]
    [InlineData("sales/wholesale_return.aspx", "Wholesale Return")]
    [InlineData("ledger/transactions.aspx", "Ledger Transactions")]
    [InlineData("stock/details.aspx", "Stock Details")]
    [InlineData("stock/stockcheck.aspx", "Stock Check")]
    [InlineData("Account/FormSample.aspx", "Form Sample")]
    public void Page_opens(string page, string heading)
    {
        var b = new WebFormsClient().Get("/view/" + page);
        // With ?. a page without a main h2 yields null, so the assertion fails as a mismatch
        // rather than by throwing.
        Assert.Equal(heading, b.Doc.QuerySelector("main h2")?.TextContent.Trim());
    }
}
