/*
 * End-to-end tests drive the wholesale sales page through a logged-in WebFormsClient, using
 * StockTests to receive tagged items and a new jeweller account for each test. Posting a tag
 * search adds a line to the sale grid. Once the grid has lines, a Total row is added at the end.
 * Each test builds its own session and data, so no state is shared between tests.
 */
namespace Garnodex.Tests;

public class WholesaleTests
{
    const string Page = "/view/sales/wholesale.aspx";

    /// <summary>Makes a jeweller on the accounts page; returns its UserProfile_Id.</summary>
    static string Jeweller(WebFormsClient b)
    {
        var mobile = AccountTests.Unique();
        AccountTests.Create(b, "2", new() { ["txt_Name"] = "Jeweller " + mobile, ["txt_Mobile"] = mobile, ["txt_Landline"] = "1",
            ["DDL_City"] = "1", ["txt_careof"] = "C", ["txt_address"] = "A" });
        // The option text is the account name, a hyphen, then the mobile. Single throws if no
        // option or more than one option matches, and the unique mobile keeps the match to one.
        return b.Options("ddl_existAccount").Single(o => o.text == $"Jeweller {mobile}-{mobile}").value;
    }

    /// <summary>
    /// Ratti is always 6 here. The page must already be loaded, because the post reuses the current
    /// form.
    /// </summary>
    static WebFormsClient Sell(WebFormsClient b, string jeweller, string tag) =>
        b.Post(new() { ["DDL_Jeweller"] = jeweller, ["txt_TagNo"] = tag, ["txt_Ratti"] = "6" }, "btn_Search");

    [Fact]
    public void Two_items_are_sold_to_a_jeweller_and_a_sold_tag_is_not_found_again()
    {
        var b = new WebFormsClient().Login();
        var (_, tags) = StockTests.Receive(b, "10", "4");
        var jeweller = Jeweller(b);
        b.Get(Page);
        Sell(b, jeweller, tags[0]);
        Sell(b, jeweller, tags[1]);
        var rows = b.Rows("dgv_WholeSaleitem");
        Assert.Equal(new[] { "Ladies Ring", "Ladies Ring", "Total" }, rows.Select(r => r[0]));
        // The Total row sums the line weights: 10 + 4 = 14.
        Assert.Equal(new[] { "10.000", "4.000", "14.000" }, rows.Select(r => r[1]));
        Assert.Equal("13.125", rows[2][10]);

        // The second Edit button belongs to the 4.000 line, so its weight is loaded back into the
        // form.
        b.Post(button: b.Doc.QuerySelectorAll("input[value=Edit]")[1].GetAttribute("name"));
        Assert.Equal("4.000", b.Value("txt_TotalWeight"));

        // The grid still has three rows: a tag already sold is not added again.
        Sell(b, jeweller, tags[0]);
        Assert.Equal(3, b.Rows("dgv_WholeSaleitem").Count);
    }

    [Fact]
    public void A_sale_without_a_jeweller_or_a_ratti_is_refused()
    {
        var b = new WebFormsClient().Login();
        var (_, tags) = StockTests.Receive(b, "2");
        var jeweller = Jeweller(b);
        // A jeweller value of "0" means nothing is selected in the dropdown.
        Sell(b.Get(Page), "0", tags[0]);
        Assert.Equal("Please Select Jeweller from Dropdown list", b.Text("lbl_ErrorMessage"));
        Assert.Empty(b.Rows("dgv_WholeSaleitem"));

        b.Post(new() { ["DDL_Jeweller"] = jeweller, ["txt_TagNo"] = tags[0], ["txt_Ratti"] = "" }, "btn_Search");
        Assert.Equal("Please Enter Ratti", b.Text("lbl_ErrorMessage"));
        Assert.Empty(b.Rows("dgv_WholeSaleitem"));
    }

    [Fact]
    public void A_deleted_line_leaves_the_sale_and_its_tag_can_be_sold_again()
    {
        var b = new WebFormsClient().Login();
        var (_, tags) = StockTests.Receive(b, "3", "5");
        var jeweller = Jeweller(b);
        Sell(b.Get(Page), jeweller, tags[0]);
        Sell(b, jeweller, tags[1]);

        // The first Delete button only asks for confirmation. The line is removed by btn_Delete.
        b.Post(button: b.Doc.QuerySelectorAll("input[value=Delete]")[0].GetAttribute("name"));
        Assert.Equal("Do you Really want to Delete Product Ladies Ring Weight (3.000)", b.Text("lbl_PopupMessage"));
        Assert.Contains("openModal()", b.Html);
        b.Post(button: "btn_Delete");
        Assert.Equal(new[] { "5.000", "5.000" }, b.Rows("dgv_WholeSaleitem").Select(r => r[1]));

        // The deleted tag is sold again and appended after the remaining line, and the total
        // becomes 5 + 3 = 8.
        Sell(b, jeweller, tags[0]);
        Assert.Equal(new[] { "5.000", "3.000", "8.000" }, b.Rows("dgv_WholeSaleitem").Select(r => r[1]));
    }
}
