/*
 * Checks the retail sale page: searching a stock tag fills the item boxes, Add puts that item on
 * the invoice at a given price, and saving clears the lines and opens a receipt. Add always posts
 * a rate of 6000 per gram and making charges of 500, and unless image is false it uploads Image,
 * which is stored under Upload and named after the tag. A sold tag is no longer found, a line
 * without an image or an invoice with a short mobile is refused, and a diamond price reaches the
 * receipt. Other test classes sell through Add, so the client passed in must already be on
 * retail.aspx.
 */
using System.Text.RegularExpressions;

namespace Garnodex.Tests;

public class RetailTests
{
    const string Page = "/view/sales/retail.aspx";
    /// <summary>
    /// The receipt test compares the stored file byte for byte with this array.
    /// </summary>
    static readonly byte[] Image = { 0xFF, 0xD8, 0xFF, 0xE0, 8, 8 };

    /// <summary>Searches a tag and adds it to the invoice at the given price, with an image unless none.</summary>
    internal static WebFormsClient Add(WebFormsClient b, string tag, string price, bool image = true, string diamondPrice = "0")
    {
        // The search comes first so that the boxes hold the item before the add post sends the
        // price fields.
        b.Post(new() { ["txtArticle"] = tag }, "btnSearch");
        return b.Post(new() { ["txt_RatePerGram"] = "6000", ["txtMakingCharges"] = "500", ["txtDiamondPrice"] = diamondPrice,
            ["txt_FinalPrice"] = price }, "btnAddToList", files: image ? new() { ["fileUpload"] = ("item.jpg", Image) } : null);
    }

    [Fact]
    public void A_walk_in_sale_is_saved_and_its_receipt_opens()
    {
        var (b, tags) = StockTests.Receive(new WebFormsClient().Login(), "10", "5");
        b.Get(Page);
        b.Post(new() { ["txtArticle"] = tags[0] }, "btnSearch");
        Assert.Equal("Ladies Ring", b.Value("txtcategory"));
        Assert.Equal("22K", b.Value("txt_karat"));
        Add(b, tags[0], "60500");
        Add(b, tags[1], "30500");
        // Rows 0 and 1 are the lines and row 2 is Total; column 9 sums the final prices, 60500 +
        // 30500 = 91000.
        Assert.Equal(new[] { "Total", "91000" }, new[] { b.Rows("dgv")[2][1], b.Rows("dgv")[2][9] });
        Assert.Equal("91000", b.Value("txtAmount"));

        var mobile = AccountTests.Unique();
        // 90000 received plus a 1000 balance make up the 91000 total.
        b.Post(new() { ["txtName"] = "Walk In " + mobile, ["txtMobile"] = mobile, ["txtCashReceive"] = "90000", ["txtBalCash"] = "1000" },
            "btn_SaveInvoice");
        var receipt = Regex.Match(b.Html, @"window\.open\('([^']+)'").Groups[1].Value;
        Assert.Empty(b.Rows("dgv"));

        b.Get(new Uri(b.Url, receipt).PathAndQuery);
        Assert.StartsWith("RS-", b.Text("txt_SaleNo"));
        Assert.Equal("Walk In " + mobile, b.Text("txtName"));
        Assert.Equal("Ladies Ring", b.Text("lbl_ItemName"));
        Assert.Equal(tags[0], b.Text("txt_Article"));
        // Gold cost 60000 is 10 grams at the posted rate of 6000; the line total 60500 adds the
        // 500 making charges. The receipt shows the first item.
        Assert.Equal(new[] { "60000", "60500", "90000", "1000" },
            new[] { b.Text("txtGoldCost"), b.Text("lbl_TotalAmount"), b.Text("lbl_ReceiveAmount"), b.Text("lbl_BalCash") });
        Assert.EndsWith("/Upload/" + tags[0] + ".jpg", b.El("ViewImage").GetAttribute("src"));
        Assert.Equal(Image, File.ReadAllBytes(Path.Combine(Repo.Src, "Upload", tags[0] + ".jpg")));

        // The sold item is no longer found.
        b.Get(Page).Post(new() { ["txtArticle"] = tags[0] }, "btnSearch");
        // A sold tag fills nothing, so the category box is empty.
        Assert.Equal("", b.Value("txtcategory"));
    }

    [Fact]
    public void A_line_without_image_and_a_short_mobile_are_refused()
    {
        var (b, tags) = StockTests.Receive(new WebFormsClient().Login(), "8");
        b.Get(Page);
        Add(b, tags[0], "50000", image: false);
        // Without an image the line is refused and nothing is added to the grid.
        Assert.Equal("Please Upload Image of the Product", b.Text("lbl_ErrorMessage"));
        Assert.Empty(b.Rows("dgv"));

        Add(b, tags[0], "50000");
        // "0300" is too short to count as a mobile number, so saving is refused.
        b.Post(new() { ["txtName"] = "Walk In", ["txtMobile"] = "0300" }, "btn_SaveInvoice");
        Assert.Equal("Please Enter Mobile Number", b.Text("lbl_ErrorMessage"));
        // The line stays on the invoice after the refusal; SkipLast(1) drops the Total row,
        // leaving exactly one.
        Assert.Single(b.Rows("dgv").SkipLast(1));
    }

    [Fact]
    public void A_diamond_reaches_the_receipt_and_a_sold_tag_typed_after_a_search_is_refused()
    {
        var (b, tags) = StockTests.Receive(new WebFormsClient().Login(), "6");
        // The diamond item is added as a second line on the same receipt, so its tag is in row 1,
        // column 0.
        StockTests.AddItem(b, "10", new() { ["txt_DiamondWeight"] = "0.45" });
        var diamond = b.Rows("dgv_ProductReceivedDetail")[1][0];
        // 10 grams at 6000 plus 500 making charges plus the 30000 diamond price give the 90500
        // final price.
        Add(b.Get(Page), diamond, "90500", diamondPrice: "30000");
        var mobile = AccountTests.Unique();
        b.Post(new() { ["txtName"] = "Walk In", ["txtMobile"] = mobile, ["txtCashReceive"] = "90500" }, "btn_SaveInvoice");
        b.Get(new Uri(b.Url, Regex.Match(b.Html, @"window\.open\('([^']+)'").Groups[1].Value).PathAndQuery);
        Assert.Equal(new[] { "0.450", "30000", "90500" }, new[] { b.Text("txtDiamondWeight"), b.Text("lbl_DiamondPrice"), b.Text("lbl_SubTotal") });

        // The sold tag finds nothing, so the boxes keep the free item's values; the line is still refused.
        b.Get(Page).Post(new() { ["txtArticle"] = tags[0] }, "btnSearch");
        Add(b, diamond, "40000");
        // The refusal goes by the tag typed in the add post, even though the boxes still hold an
        // unsold item.
        Assert.Equal("Item Not Available", b.Text("lbl_ErrorMessage"));
        Assert.Empty(b.Rows("dgv"));
    }
}
