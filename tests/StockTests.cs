/*
 * Builds stock receipts on add_stock for other test classes and checks that page and the
 * categories page. Supplier creates a supplier account and returns its id. Receive opens
 * add_stock, chooses that supplier with the purchase contract, adds one line per weight through
 * AddItem, and returns the tags from column 0 of the received grid without its Total row. AddItem
 * posts the category change first and then the line values, so the supplier and contract must
 * already be chosen, as the refusal test shows.
 */
namespace Garnodex.Tests;

public class StockTests
{
    /// <summary>Makes a supplier on the accounts page; returns its UserProfile_Id.</summary>
    internal static string Supplier(WebFormsClient b)
    {
        var mobile = AccountTests.Unique();
        AccountTests.Create(b, "1", new() { ["txt_Name"] = "Supplier " + mobile, ["txt_Mobile"] = mobile, ["txt_Landline"] = "1",
            ["DDL_City"] = "1", ["txt_careof"] = "C" });
        // The id comes from the accounts page's list, found by the name-mobile text.
        return b.Options("ddl_existAccount").Single(o => o.text == $"Supplier {mobile}-{mobile}").value;
    }

    /// <summary>Adds one item (Ladies Ring, category 1) to the receipt open on add_stock.</summary>
    internal static WebFormsClient AddItem(WebFormsClient b, string weight, Dictionary<string, string> more = null)
    {
        b.Post(new() { ["DDL_Category"] = "1" }, target: "DDL_Category");
        var values = new Dictionary<string, string> { ["txt_TotalWeight"] = weight, ["DDL_Product"] = "1", ["txt_RatiKaat"] = "6" };
        // Entries in more replace or extend the defaults, e.g. a diamond or stone weight.
        foreach (var (k, v) in more ?? new()) values[k] = v;
        return b.Post(values, "btn_AddToList");
    }

    /// <summary>Receives the given items from a new supplier; returns the page and the tag numbers.</summary>
    internal static (WebFormsClient page, string[] tags) Receive(WebFormsClient b, params string[] weights)
    {
        var supplier = Supplier(b);
        b.Get("/view/stock/add_stock.aspx");
        // The supplier and contract are sent on a post targeted at DDL_Category, so they are
        // chosen without adding a line.
        b.Post(new() { ["DDL_Supplier"] = supplier, ["rbtn_Purchase"] = "on" }, target: "DDL_Category");
        foreach (var w in weights) AddItem(b, w);
        // SkipLast(1) drops the Total row, leaving one tag per weight in the order they were
        // added.
        return (b, b.Rows("dgv_ProductReceivedDetail").SkipLast(1).Select(r => r[0]).ToArray());
    }

    [Fact]
    public void A_category_is_added_and_an_empty_name_adds_nothing()
    {
        var b = new WebFormsClient().Login().Get("/view/stock/categories.aspx");
        var name = "Earring " + AccountTests.Unique();
        b.Post(new() { ["quantity"] = name }, "add");
        Assert.Contains(b.Rows("category_grid"), r => r[1] == name);
        Assert.Contains(b.Options("category"), o => o.text == name);

        var count = b.Rows("category_grid").Count;
        // A name of only spaces adds no row.
        b.Post(new() { ["quantity"] = "  " }, "add");
        Assert.Equal(count, b.Rows("category_grid").Count);
    }

    [Fact]
    public void Stock_is_received_edited_and_saved()
    {
        var (b, tags) = Receive(new WebFormsClient().Login(), "10", "5");
        var rows = b.Rows("dgv_ProductReceivedDetail");
        // Two lines plus the Total row.
        Assert.Equal(3, rows.Count);
        Assert.All(tags, t => Assert.Matches("^[0-9]+$", t));
        Assert.NotEqual(tags[0], tags[1]);
        // The Total row sums the weights: 10 + 5 = 15.000.
        Assert.Equal(new[] { "Total", "15.000" }, rows[2][1..3]);

        // Edit the second line: its values fill the form, and the total follows the change.
        var edit = b.Doc.QuerySelectorAll("input[value=Edit]")[1].GetAttribute("name");
        b.Post(new() { [edit] = "Edit" });
        Assert.Equal("5.000", b.Value("txt_TotalWeight"));
        // While a line is being edited, the add button reads "Update Stock" and the next AddItem
        // replaces that line.
        Assert.Equal("Update Stock", b.Value("btn_AddToList"));
        AddItem(b, "7");
        // The edited line goes from 5 to 7, so the total is 10 + 7 = 17.000 and there are still
        // three rows.
        Assert.Equal(new[] { "Total", "17.000" }, b.Rows("dgv_ProductReceivedDetail")[2][1..3]);

        // Saved while a line is being edited: the next receipt adds its first line.
        b.Post(new() { [edit] = "Edit" });
        b.Post(new() { ["txt_GoldRate"] = "200000", ["txt_ReturnDate"] = "2026-12-31" }, "btn_Save");
        Assert.Equal("Stock Added Sucessfully", b.Text("lbl_Message"));
        Assert.Empty(b.Rows("dgv_ProductReceivedDetail"));
        // Saving clears the grid and resets the supplier to "0".
        Assert.Equal("0", b.Value("DDL_Supplier"));
        b.Post(new() { ["DDL_Supplier"] = b.Options("DDL_Supplier").Last().value, ["rbtn_Purchase"] = "on" }, target: "DDL_Category");
        AddItem(b, "3");
        // The button is back to "Add to list" and the grid has one new line plus Total, so the
        // edit state did not carry over.
        Assert.Equal(("Add to list", 2), (b.Value("btn_AddToList"), b.Rows("dgv_ProductReceivedDetail").Count));
    }

    [Fact]
    public void A_one_item_receipt_is_saved_and_a_resumed_one_totals_all_its_lines()
    {
        var (b, _) = Receive(new WebFormsClient().Login(), "10");
        b.Post(new() { ["txt_GoldRate"] = "200000", ["txt_ReturnDate"] = "2026-12-31" }, "btn_Save");
        Assert.Equal("Stock Added Sucessfully", b.Text("lbl_Message"));

        // This receipt is left unsaved, so it appears among the temporary receipts.
        Receive(b, "20.24");
        b.Get("/view/stock/transactions.aspx");
        var invoice = b.Rows("dgv_Temporary").Max(r => r[0]); // the newest receipt
        b.Post(button: b.RowButton("dgv_Temporary", invoice, "Edit"));
        // The resumed receipt gets a second line of 2 grams with a 0.5 stone weight.
        AddItem(b, "2", new() { ["txt_stoneWeight"] = "0.5" });
        b.Post(new() { ["txt_GoldRate"] = "200000", ["txt_ReturnDate"] = "2026-12-31" }, "btn_Save");
        var row = b.Get("/view/stock/StockConformTransaction.aspx").Rows("dgv_ConformTransaction").Single(r => r[0] == invoice);
        // Columns 4 and 5 give 20.24 + 2 = 22.240 in all and 22.240 − 0.5 = 21.740 without the
        // stone, so both lines of the resumed receipt are counted.
        Assert.Equal(new[] { "22.240", "21.740" }, row[4..6]);
    }

    [Fact]
    public void Adding_without_a_contract_type_or_a_supplier_is_refused()
    {
        var b = new WebFormsClient().Login();
        var supplier = Supplier(b);
        // A category chosen before a contract type posts back with neither radio.
        AddItem(b.Get("/view/stock/add_stock.aspx"), "10", new() { ["DDL_Supplier"] = supplier });
        // With no contract type chosen, the line is refused even though a supplier is given.
        Assert.Equal("Please Select Contract Type must required", b.Text("lbl_ErrorMessage"));

        b.Get("/view/stock/add_stock.aspx").Post(new() { ["rbtn_Purchase"] = "on" }, target: "DDL_Category");
        AddItem(b, "10");
        // With the contract chosen but no supplier, the line is refused and the grid stays empty.
        Assert.Equal("Please Select Supplier From Dropdown", b.Text("lbl_ErrorMessage"));
        Assert.Empty(b.Rows("dgv_ProductReceivedDetail"));
    }
}
