/*
 * Checks the list of retail invoices: a sale made through Sale appears with its weight and a Total
 * row, and View, Edit and Delete act on that invoice. Sale receives one item of weight 6 from a
 * new supplier and sells it through the retail page, fully paid, to a buyer named after a Unique
 * mobile. Pages open follow-up pages through a window.open call in the returned HTML, so Opened
 * takes the first quoted URL from it and the tests fetch that URL relative to the current page.
 */
using System.Text.RegularExpressions;

namespace Garnodex.Tests;

public class RetailInvoiceTests
{
    const string Page = "/view/Sale/confirmretail.aspx";

    /// <summary>Sells a new item to a walk-in customer; returns its tag and the invoice's name.</summary>
    static (string tag, string name) Sale(WebFormsClient b)
    {
        var (_, tags) = StockTests.Receive(b, "6");
        var mobile = AccountTests.Unique();
        RetailTests.Add(b.Get("/view/sales/retail.aspx"), tags[0], "40000");
        // Cash received equals the price of 40000, so the balance is "0".
        b.Post(new() { ["txtName"] = "Buyer " + mobile, ["txtMobile"] = mobile, ["txtCashReceive"] = "40000", ["txtBalCash"] = "0" },
            "btn_SaveInvoice");
        return (tags[0], "Buyer " + mobile);
    }

    /// <summary>
    /// Returns the argument of the first window.open('...') in the page; when there is no match,
    /// Groups[1].Value is an empty string.
    /// </summary>
    static string Opened(WebFormsClient b) => Regex.Match(b.Html, @"window\.open\('([^']+)'").Groups[1].Value;

    [Fact]
    public void Todays_invoices_are_listed_with_their_totals_and_an_empty_range_shows_none()
    {
        var b = new WebFormsClient().Login();
        var (_, name) = Sale(b);
        b.Get(Page);
        var rows = b.Rows("dgv");
        var row = rows.Single(r => r[2] == name);
        // Column 3 shows the sold weight: the 6 received in Sale, formatted "6.000".
        Assert.Equal("6.000", row[3]);
        Assert.Equal("Total", rows[^1][2]);
        // The closing Total row carries no submit buttons, so the row actions are offered only for
        // real invoices.
        Assert.Empty(b.El("dgv").QuerySelectorAll("tr")[^1].QuerySelectorAll("input[type=submit]"));

        b.Post(button: b.RowButton("dgv", name, "View"));
        b.Get(new Uri(b.Url, Opened(b)).PathAndQuery);
        // The page opened by View shows the same sale number as column 1 of the list row.
        Assert.Equal(row[1], b.Text("txt_SaleNo"));

        b.Get(Page).Post(new() { ["txtFromDate"] = "2001-01-01", ["txtToDate"] = "2001-01-02" }, "btnSearch");
        Assert.Empty(b.Rows("dgv"));
    }

    [Fact]
    public void An_edited_invoice_is_updated_in_place()
    {
        var b = new WebFormsClient().Login();
        var (tag, name) = Sale(b);
        b.Get(Page).Post(button: b.RowButton("dgv", name, "Edit"));
        Assert.StartsWith("Do you really want to Edit " + name, b.Text("lbl_EditMessage"));
        Assert.Contains("openEditModal();", b.Html);
        b.Post(button: "btn_EditInvoice");
        var retail = Opened(b);
        // The retail URL carries the invoice id after "id="; the receipt opened after resaving
        // must use that same id, which shows the invoice was updated rather than added.
        var id = retail.Split("id=")[1];

        b.Get(new Uri(b.Url, retail).PathAndQuery);
        Assert.Equal(name, b.Value("txtName"));
        Assert.Equal(tag, b.Rows("dgv")[0][0]);
        // Only the payment changes: 35000 received plus a 5000 balance still make up the 40000
        // price.
        b.Post(new() { ["txtCashReceive"] = "35000", ["txtBalCash"] = "5000" }, "btn_SaveInvoice");
        Assert.Equal("../Sale/Receipt.aspx?Id=" + id, Opened(b));
        b.Get("/view/Sale/Receipt.aspx?Id=" + id);
        Assert.Equal(new[] { "35000", "5000" }, new[] { b.Text("lbl_ReceiveAmount"), b.Text("lbl_BalCash") });
    }

    [Fact]
    public void A_deleted_invoice_leaves_the_list_and_its_item_can_be_sold_again()
    {
        var b = new WebFormsClient().Login();
        var (tag, name) = Sale(b);
        b.Get(Page).Post(button: b.RowButton("dgv", name, "Delete"));
        Assert.Contains("openDeleteModal();", b.Html);
        b.Post(button: "btn_DeleteInvoice");
        Assert.Equal("Invoice Deleted Successfully", b.Text("lbl_Success"));
        Assert.DoesNotContain(b.Rows("dgv"), r => r[2] == name);

        // The item of the deleted invoice is found by its tag again, which shows it went back into
        // stock.
        b.Get("/view/sales/retail.aspx").Post(new() { ["txtArticle"] = tag }, "btnSearch");
        Assert.Equal("Ladies Ring", b.Value("txtcategory"));
    }
}
