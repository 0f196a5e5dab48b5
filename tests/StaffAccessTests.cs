/*
 * Checks the role management and jeweller assignment pages for salesman accounts. Salesman creates
 * one through AccountTests.Create and returns his mobile, which is also his password, so Menu can
 * log in as him and read the link texts of his navigation. A role given on the roles page shows in
 * that menu, drops out of the role list, and follows the Active and Deactive state in the grid. On
 * the jewellers page ChooseSalesman selects a salesman by his listed text, which rebuilds the
 * offered jewellers for him; an assigned jeweller leaves that offer list.
 */
namespace Garnodex.Tests;

public class StaffAccessTests
{
    const string Roles = "/view/Account/RoleManagement.aspx", Jewellers = "/view/Account/Allow_Jewellers.aspx";

    /// <summary>Makes a salesman on the accounts page; returns his mobile number (also his password).</summary>
    static string Salesman(WebFormsClient b)
    {
        var mobile = AccountTests.Unique();
        AccountTests.Create(b, "4", new() { ["txt_Name"] = "Salesman " + mobile, ["txt_Mobile"] = mobile });
        return mobile;
    }

    /// <summary>
    /// A new client logs in on each call, so each check sees the menu as built at that moment,
    /// after the latest change to the role.
    /// </summary>
    static IEnumerable<string> Menu(string mobile) =>
        new WebFormsClient().Login(mobile, mobile).Doc.QuerySelectorAll("nav a").Select(a => a.TextContent.Trim());

    /// <summary>Opens the jewellers page with the salesman chosen.</summary>
    static WebFormsClient ChooseSalesman(WebFormsClient b, string mobile)
    {
        // Salesmen appear as "Salesman m-m", name then mobile.
        var id = b.Get(Jewellers).Options("ddlSaleman").Single(o => o.text == $"Salesman {mobile}-{mobile}").value;
        return b.Post(new() { ["ddlSaleman"] = id }, target: "ddlSaleman");
    }

    [Fact]
    public void A_role_given_shows_in_the_users_menu_until_deactivated()
    {
        var b = new WebFormsClient().Login();
        var mobile = Salesman(b);
        // Category "4" is the type the salesman was created with; after that choice existuser
        // lists users by mobile alone.
        b.Get(Roles).Post(new() { ["Category"] = "4" }, target: "Category");
        b.Post(new() { ["existuser"] = b.Options("existuser").Single(o => o.text == mobile).value }, target: "existuser");
        b.Post(new() { ["role"] = b.Options("role").Single(o => o.text == "Stock Check").value }, "add");
        Assert.Equal("Role Assigned Successfully", b.Text("lbl_success"));
        // The first three columns are the role, its section and its status.
        Assert.Equal(new[] { "Stock Check", "Stock", "Active" }, b.Rows("rolegrid").Single()[..3]);
        // An assigned role is no longer offered for the same user.
        Assert.DoesNotContain(b.Options("role"), o => o.text == "Stock Check");
        Assert.Contains("Stock Check", Menu(mobile));

        b.Post(button: "btnDeactive");
        Assert.Equal("Deactive", b.Rows("rolegrid").Single()[2]);
        // A deactivated role drops out of the user's menu at the next login.
        Assert.DoesNotContain("Stock Check", Menu(mobile));
        b.Post(button: "btnActive");
        Assert.Contains("Stock Check", Menu(mobile));
    }

    [Fact]
    public void A_jeweller_assigned_to_a_salesman_is_listed_and_its_status_changes()
    {
        var b = new WebFormsClient().Login();
        var mobile = Salesman(b);
        var jeweller = AccountTests.Unique();
        AccountTests.Create(b, "2", new() { ["txt_Name"] = "Jeweller " + jeweller, ["txt_Mobile"] = jeweller });
        ChooseSalesman(b, mobile);
        b.Post(new() { ["ddlJeweller"] = b.Options("ddlJeweller").Single(o => o.text == "Jeweller " + jeweller).value }, "add");
        Assert.Equal("Jeweller Assigned Successfully", b.Text("lbl_success"));
        // Columns here are the jeweller's name and the status.
        Assert.Equal(new[] { "Jeweller " + jeweller, "Active" }, b.Rows("rolegrid").Single()[..2]);
        Assert.DoesNotContain(b.Options("ddlJeweller"), o => o.text == "Jeweller " + jeweller);

        b.Post(button: "btnDeactive");
        Assert.Equal("Jeweller Deactivated", b.Text("lbl_success"));
        Assert.Equal("Deactive", b.Rows("rolegrid").Single()[1]);
        b.Post(button: "btnActive");
        Assert.Equal("Active", b.Rows("rolegrid").Single()[1]);
    }

    [Fact]
    public void A_salesman_with_every_jeweller_assigned_is_offered_none()
    {
        var b = new WebFormsClient().Login();
        var (full, other) = (Salesman(b), Salesman(b));
        ChooseSalesman(b, full);
        // ToList takes the options before any post, since each add changes the list; value "0" is
        // the placeholder and is skipped. Each assignment is posted from the page the previous
        // post returned.
        foreach (var (value, _) in b.Options("ddlJeweller").Where(o => o.value != "0").ToList())
            b.Post(new() { ["ddlJeweller"] = value }, "add");
        // Once every jeweller is assigned, only the placeholder is offered.
        Assert.DoesNotContain(b.Options("ddlJeweller"), o => o.value != "0");

        // Another salesman's list does not stay behind when switching back to him.
        Assert.NotEmpty(ChooseSalesman(b, other).Options("ddlJeweller"));
        // Switching back to the first salesman must rebuild his list, not keep the other
        // salesman's offers.
        b.Post(new() { ["ddlSaleman"] = b.Options("ddlSaleman").Single(o => o.text == $"Salesman {full}-{full}").value },
            target: "ddlSaleman");
        Assert.DoesNotContain(b.Options("ddlJeweller"), o => o.value != "0");
    }

    [Fact]
    public void Assigning_with_no_jeweller_chosen_is_refused()
    {
        var b = new WebFormsClient().Login();
        ChooseSalesman(b, Salesman(b)).Post(new() { ["ddlJeweller"] = "0" }, "add");
        // The refusal text is shown in lbl_success, and nothing is added to the grid.
        Assert.Equal("Please select the sales person and the jeweller", b.Text("lbl_success"));
        Assert.Empty(b.Rows("rolegrid"));
    }
}
