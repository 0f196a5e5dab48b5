/*
 * Checks the pages that list stock receipts. Temporary receipts on transactions.aspx can be
 * discarded or resumed on add_stock, and confirmed ones on StockConformTransaction.aspx show their
 * items and reopen for editing. On StockReturn, returning the listed items makes their tags
 * unfindable. AddTags posts each tag to the return list in turn and reads column 0 of the grid,
 * the listed ids, so an empty result means no tag was found.
 */
namespace Garnodex.Tests;

public class StockListTests
{
    /// <summary>Adds the tags to the stock return list in turn; returns the listed PRD_Ids.</summary>
    static List<string> AddTags(WebFormsClient b, params string[] tags)
    {
        // A tag already on the list adds no second row, so tags a, b, a give two rows.
        foreach (var t in tags) b.Post(new() { ["txt_TagNo"] = t }, "btn_AddToList");
        return b.Rows("dgv_ProductDetail").Select(r => r[0]).ToList();
    }

    [Fact]
    public void A_temporary_receipt_is_discarded_and_another_resumed()
    {
        // The first receipt is made through its own client, which stays on add_stock with that
        // receipt open.
        var open = new WebFormsClient().Login();
        var (_, discarded) = StockTests.Receive(open, "4");
        var b = new WebFormsClient().Login();
        var (_, kept) = StockTests.Receive(b, "6");
        var list = b.Get("/view/stock/transactions.aspx");
        // Invoice numbers are sorted as strings, newest first, so index 0 is the receipt made
        // through b and index 1 the one made through open.
        var invoices = list.Rows("dgv_Temporary").Select(r => r[0]).OrderDescending().ToList();
        var (gone, resumed) = (invoices[1], invoices[0]); // the two newest receipts

        // Discard asks first: the page shows a message and a script that opens the confirmation,
        // and btn_Discard carries it out.
        list.Post(button: list.RowButton("dgv_Temporary", gone, "Discard"));
        Assert.Equal("Do you Really want to Discard Invoice Number " + gone, list.Text("lbl_Message"));
        Assert.Contains("openModal()", list.Html);
        list.Post(button: "btn_Discard");
        Assert.Equal("Invoice Discarded Successfully", list.Text("lbl_SucessMessage"));
        Assert.DoesNotContain(list.Rows("dgv_Temporary"), r => r[0] == gone);
        // A discarded receipt's tag is no longer found in stock.
        Assert.Empty(AddTags(new WebFormsClient().Login().Get("/view/stock/StockReturn.aspx"), discarded));
        // The discarded receipt, still open on add_stock, is not saved there.
        open.Post(new() { ["txt_GoldRate"] = "200000", ["txt_ReturnDate"] = "2026-12-31" }, "btn_Save");
        Assert.Equal("Receipt Not Found", open.Text("lbl_ErrorMessage"));

        list.Post(button: list.RowButton("dgv_Temporary", resumed, "Edit"));
        Assert.EndsWith("/view/stock/add_stock.aspx", list.Url.AbsolutePath);
        // Resuming the receipt reopens add_stock with its lines, so the kept tag is in the first
        // row.
        Assert.Equal(kept[0], list.Rows("dgv_ProductReceivedDetail")[0][0]);
    }

    [Fact]
    public void A_confirmed_receipt_shows_its_items_and_opens_for_editing()
    {
        var (b, tags) = StockTests.Receive(new WebFormsClient().Login(), "3", "2");
        // Saving with a gold rate and a return date confirms the receipt, moving it to the
        // confirmed list.
        b.Post(new() { ["txt_GoldRate"] = "190000", ["txt_ReturnDate"] = "2026-12-30" }, "btn_Save");
        b.Get("/view/stock/StockConformTransaction.aspx");
        var invoice = b.Rows("dgv_ConformTransaction").Max(r => r[0]); // the newest receipt

        b.Post(button: b.RowButton("dgv_ConformTransaction", invoice, "View"));
        // In dgv_Detail the Total row has an empty column 0 and "Total" in column 1, so this
        // projection gives the tags followed by "Total".
        Assert.Equal(tags.Append("Total"), b.Rows("dgv_Detail").Select(r => r[0] == "" ? r[1] : r[0]));

        b.Post(button: b.RowButton("dgv_ConformTransaction", invoice, "Edit"));
        Assert.EndsWith("/view/stock/add_stock.aspx", b.Url.AbsolutePath);
        Assert.Equal(tags, b.Rows("dgv_ProductReceivedDetail").SkipLast(1).Select(r => r[0]));
    }

    [Fact]
    public void Listed_items_are_returned_and_their_tags_no_longer_found()
    {
        var (b, tags) = StockTests.Receive(new WebFormsClient().Login(), "8", "9");
        b.Get("/view/stock/StockReturn.aspx");
        // tags[0] is given twice but listed once, hence two ids.
        var ids = AddTags(b, tags[0], tags[1], tags[0]);
        Assert.Equal(2, ids.Count);

        b.Post(button: b.RowButton("dgv_ProductDetail", ids[1], "Delete"));
        // Delete removes only the chosen line from the return list.
        Assert.Equal(new[] { ids[0] }, b.Rows("dgv_ProductDetail").Select(r => r[0]));

        // Processing returns the items still listed and empties the list.
        b.Post(new() { ["date"] = "2026-12-14" }, "btn_Processed");
        Assert.Empty(b.Rows("dgv_ProductDetail"));
        // The returned tag is no longer found, while the tag deleted before processing is still in
        // stock and lists with its old id.
        Assert.Empty(AddTags(b, tags[0]));
        Assert.Equal(new[] { ids[1] }, AddTags(b, tags[1]));
    }
}
