/*
 * Logs in as the administrator and checks the dashboard's user and company names and the sidebar
 * sections, each of which appears once, with Stock linking to the stock details page. It then
 * follows that link and logs out back to the login page.
 */
namespace Garnodex.Tests;

public class LoginTests
{
    [Fact]
    public void Administrator_logs_in_follows_the_menu_and_logs_out()
    {
        var b = new WebFormsClient().Login();
        Assert.EndsWith("/view/General/dashboard.aspx", b.Url.AbsolutePath);
        Assert.Equal("Administrator", b.Text("username"));
        Assert.Equal("Garnodex Jewellers", b.Text("company_name"));

        // Each section is one group holding its own links.
        var sections = b.El("accordionSidebar").Children.Select(li => li.QuerySelector("a").TextContent.Trim()).ToList();
        Assert.Equal(sections.Distinct(), sections);
        var stock = b.El("accordionSidebar").Children.Single(li => li.QuerySelector("a").TextContent.Trim() == "Stock");
        // The href is relative; the Get below resolves it against the current URL, so from
        // /view/General/dashboard.aspx it becomes /view/stock/details.aspx.
        Assert.Contains(stock.QuerySelectorAll("ul a"), a => a.GetAttribute("href") == "../stock/details.aspx");

        b.Get(new Uri(b.Url, "../stock/details.aspx").AbsolutePath);
        Assert.Equal("Stock Details", b.Doc.QuerySelector("main h2").TextContent.Trim());

        b.Post(button: "logout");
        Assert.EndsWith("/view/login.aspx", b.Url.AbsolutePath);
    }
}
