/*
 * Checks the ledger pages: entries saved against one supplier account appear only in that
 * account's detail grid, with gold amounts shown to three decimals, and saving with no account
 * chosen is refused. Account and Save both choose account type "1" before anything else, because
 * the existedUser list is filled for the chosen type.
 */
namespace Garnodex.Tests;

public class LedgerTests
{
    const string Update = "/view/ledger/ledger_update.aspx", Details = "/view/ledger/GetLedgerDetails.aspx";

    /// <summary>Makes a supplier through the accounts page; returns its UserProfile_Id on the ledger pages.</summary>
    static string Account(WebFormsClient b, string name)
    {
        AccountTests.Create(b, "1", new() { ["txt_Name"] = name, ["txt_Mobile"] = AccountTests.Unique(), ["txt_Landline"] = "1",
            ["DDL_City"] = "1", ["txt_careof"] = "C" });
        // On the ledger pages existedUser lists accounts by bare name, not the name-mobile text
        // used on the accounts page.
        b.Get(Update).Post(new() { ["account_type"] = "1" }, target: "account_type");
        // The name carries a Unique suffix, so Single finds exactly this account.
        return b.Options("existedUser").Single(o => o.text == name).value;
    }

    /// <summary>
    /// Each save starts from a fresh load and type choice; cash_out and gold_in are always "0", so
    /// only cash_in and gold_out vary.
    /// </summary>
    static void Save(WebFormsClient b, string id, string cashIn, string goldOut, string detail) =>
        b.Get(Update).Post(new() { ["account_type"] = "1" }, target: "account_type")
            .Post(new() { ["existedUser"] = id, ["cash_in"] = cashIn, ["cash_out"] = "0", ["gold_in"] = "0",
                ["gold_out"] = goldOut, ["transaction_detail"] = detail }, "save");

    [Fact]
    public void Entries_are_recorded_and_shown_for_their_account()
    {
        var b = new WebFormsClient().Login();
        var u = AccountTests.Unique();
        var first = Account(b, "Ledger A " + u);
        var other = Account(b, "Ledger B " + u);

        Save(b, first, "5000", "1.250", "Cash paid in " + u);
        Assert.Equal("Record Submitted Successfully", b.Text("lbl_success"));
        Save(b, first, "0", "2.5", "Gold taken out " + u);
        Assert.Equal("Record Submitted Successfully", b.Text("lbl_success"));
        Save(b, other, "700", "0", "Other account " + u);

        b.Get(Details).Post(new() { ["account_type"] = "1" }, target: "account_type")
            .Post(new() { ["existedUser"] = first }, target: "existedUser");
        var rows = b.Rows("ledgerDetailgrid");
        // Column 1 holds the detail text; the other account's entry saved in between is not
        // listed.
        Assert.Equal(new[] { "Cash paid in " + u, "Gold taken out " + u }, rows.Select(r => r[1]));
        // From column 2 on: cash in, cash out, gold in, gold out. Cash keeps its form ("5000")
        // while gold gets three decimals, e.g. "2.5" shows as "2.500".
        Assert.Equal(new[] { "5000", "0", "0.000", "1.250" }, rows[0][2..]);
        Assert.Equal(new[] { "0", "0", "0.000", "2.500" }, rows[1][2..]);
    }

    [Fact]
    public void Saving_without_an_account_is_refused()
    {
        // Neither account_type nor existedUser is posted, so no account is chosen when save is
        // pressed.
        var b = new WebFormsClient().Login().Get(Update)
            .Post(new() { ["cash_in"] = "100", ["cash_out"] = "0", ["gold_in"] = "0", ["gold_out"] = "0",
                ["transaction_detail"] = "No account" }, "save");
        Assert.Equal("Please Select Account", b.Text("lbl_error"));
        Assert.Null(b.El("lbl_success"));
    }
}
