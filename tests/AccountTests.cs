/*
 * Drives the accounts page through WebFormsClient to check that supplier, agent, jeweller and
 * salesman profiles are created, listed, loaded back into the form and updated, and that a mobile
 * number already in use is refused. Create is the shared helper that other test classes also call.
 * It posts the user-type choice first, then posts the field values with the create button, leaving
 * b on the resulting page where the messages are read. Each account gets its mobile from Unique,
 * and the tests find it again by the option text, which is the name, a hyphen, then the mobile.
 */
namespace Garnodex.Tests;

public class AccountTests
{
    const string Page = "/view/Account/accounts.aspx";

    /// <summary>Creates a profile of a type from the accounts page; returns the page after Create.</summary>
    internal static WebFormsClient Create(WebFormsClient b, string type, Dictionary<string, string> values,
        Dictionary<string, (string, byte[])> files = null)
    {
        // The type is posted first, with the list as the target, so the page is rebuilt for that
        // type before any values are sent. The jeweller fields such as DDl_Agent are posted only
        // after type "2" has been chosen this way.
        b.Get(Page).Post(new() { ["DDL_UserType"] = type }, target: "DDL_UserType");
        // Callers read lbl_success, lbl_error and the option lists from b afterwards, so the
        // outcome must be on the page this post leaves b on; files, when given, go up with this
        // same post.
        return b.Post(values, "btn_CreateAccount", files: files);
    }

    /// <summary>
    /// "03" plus the last nine characters of the current tick count, always 11 characters; e.g.
    /// ticks ending in ...123456789 give "03123456789". The value is used both as a mobile number
    /// and as a suffix that makes names distinct.
    /// </summary>
    internal static string Unique() => "03" + DateTime.Now.Ticks.ToString()[^9..];

    [Fact]
    public void Accounts_of_each_type_are_created_and_listed()
    {
        var b = new WebFormsClient().Login();
        var supplier = Unique();
        Create(b, "1", new() { ["txt_Name"] = "Gold House " + supplier, ["txt_Mobile"] = supplier, ["txt_Landline"] = "042111",
            ["DDL_City"] = "1", ["txt_careof"] = "Owner" });
        Assert.Equal("Record Submitted Successfully", b.Text("lbl_success"));
        // The listing shows name-mobile, so a supplier named "Gold House m" with mobile m appears
        // as "Gold House m-m".
        Assert.Contains(b.Options("ddl_existAccount"), o => o.text == $"Gold House {supplier}-{supplier}");

        var agent = Unique();
        Create(b, "3", new() { ["txt_Name"] = "Agent " + agent, ["txt_Mobile"] = agent });
        // The agent's id is read through a separate, freshly logged-in client that opens the page
        // anew, so b stays on the page Create left it on.
        var agentId = new WebFormsClient().Login().Get(Page).Options("DDl_Agent").Single(o => o.text == "Agent " + agent).value;

        var jeweller = Unique();
        var image = new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 };
        Create(b, "2", new() { ["txt_Name"] = "Jeweller " + jeweller, ["txt_Mobile"] = jeweller, ["txt_Landline"] = "042222",
            ["DDL_City"] = "2", ["txt_careof"] = "Self", ["txt_ShopName"] = "Shop", ["DDl_Agent"] = agentId, ["txt_commission"] = "2.5" },
            new() { ["image"] = ("ref.jpg", image) });
        Assert.Equal("Record Submitted Successfully", b.Text("lbl_success"));
        var jewellerId = b.Options("ddl_existAccount").Single(o => o.text == $"Jeweller {jeweller}-{jeweller}").value;
        // Choosing the account in ddl_existAccount loads its saved values into the form, which is
        // how the stored agent is read back.
        b.Post(new() { ["ddl_existAccount"] = jewellerId }, target: "ddl_existAccount");
        Assert.Equal(agentId, b.Value("DDl_Agent"));
        // The picture is stored under Profile_Pic and named after the jeweller's mobile number,
        // not the uploaded file name "ref.jpg".
        Assert.Equal(image, File.ReadAllBytes(Path.Combine(Repo.Src, "Profile_Pic", jeweller + ".jpg")));

        // A salesman logs in with his mobile number as password and may only make jewellers.
        var salesman = Unique();
        Create(b, "4", new() { ["txt_Name"] = "Salesman " + salesman, ["txt_Mobile"] = salesman, ["txt_commission"] = "1" });
        Assert.Equal("Record Submitted Successfully", b.Text("lbl_success"));
        // A separate client is used so the administrator session in b is not replaced by the
        // salesman's login.
        var s = new WebFormsClient().Login(salesman, salesman).Get(Page);
        Assert.Equal(new[] { "Select User", "Jeweller" }, s.Options("DDL_UserType").Select(o => o.text));
    }

    [Fact]
    public void A_taken_mobile_number_is_refused()
    {
        var b = new WebFormsClient().Login();
        var mobile = Unique();
        Create(b, "4", new() { ["txt_Name"] = "First", ["txt_Mobile"] = mobile });
        // Same mobile, different type: the check spans all account types, not only the type being
        // created.
        Create(b, "3", new() { ["txt_Name"] = "Second", ["txt_Mobile"] = mobile });
        Assert.Equal("Duplicate Mobile Number", b.Text("lbl_error"));
        Assert.DoesNotContain(b.Options("ddl_existAccount"), o => o.text.StartsWith("Second"));

        // An update to a taken mobile number is refused the same way.
        var other = Unique();
        Create(b, "4", new() { ["txt_Name"] = "Third", ["txt_Mobile"] = other });
        // Loading the account first puts the page in update mode, so the following post with
        // btn_updateAccount applies to "Third".
        b.Post(new() { ["ddl_existAccount"] = b.Options("ddl_existAccount").Single(o => o.text == $"Third-{other}").value },
            target: "ddl_existAccount");
        b.Post(new() { ["txt_Mobile"] = mobile }, "btn_updateAccount");
        // The test expects no success text at all alongside the error, so the refused update must
        // not also report success.
        Assert.Equal(("Duplicate Mobile Number", null), (b.Text("lbl_error"), b.Text("lbl_success")));
    }

    [Fact]
    public void An_existing_account_loads_and_updates()
    {
        var b = new WebFormsClient().Login();
        var mobile = Unique();
        Create(b, "1", new() { ["txt_Name"] = "Supplier", ["txt_Mobile"] = mobile, ["txt_Landline"] = "1",
            ["DDL_City"] = "3", ["txt_careof"] = "C" });
        var id = b.Options("ddl_existAccount").Single(o => o.text == $"Supplier-{mobile}").value;

        b.Post(new() { ["ddl_existAccount"] = id }, target: "ddl_existAccount");
        Assert.Equal("Supplier", b.Value("txt_Name"));
        Assert.Equal("3", b.Value("DDL_City"));
        // The update button only appears once an existing account has been loaded.
        Assert.NotNull(b.El("btn_updateAccount"));

        // Only name and city are given; the listing that follows still shows the original mobile,
        // so fields not given keep their loaded values.
        b.Post(new() { ["txt_Name"] = "Supplier Renamed", ["DDL_City"] = "4" }, "btn_updateAccount");
        Assert.Equal("Record Submitted Successfully", b.Text("lbl_success"));
        Assert.Contains(b.Options("ddl_existAccount"), o => o.text == $"Supplier Renamed-{mobile}");
        // Reloading the account checks that the city was stored, not only echoed back on the form.
        b.Post(new() { ["ddl_existAccount"] = id }, target: "ddl_existAccount");
        Assert.Equal("4", b.Value("DDL_City"));

        // A jeweller's agent survives an Update that changes the commission and the shop name.
        var agent = Unique();
        Create(b, "3", new() { ["txt_Name"] = "Agent " + agent, ["txt_Mobile"] = agent });
        // A fresh Get is needed so that the new agent appears in DDl_Agent.
        var agentId = b.Get(Page).Options("DDl_Agent").Single(o => o.text == "Agent " + agent).value;
        var jeweller = Unique();
        Create(b, "2", new() { ["txt_Name"] = "Jeweller", ["txt_Mobile"] = jeweller, ["DDl_Agent"] = agentId });
        id = b.Options("ddl_existAccount").Single(o => o.text == $"Jeweller-{jeweller}").value;
        b.Post(new() { ["ddl_existAccount"] = id }, target: "ddl_existAccount");
        // DDl_Agent is not posted here; the reload that follows checks that the stored agent is
        // unchanged while commission and shop name change.
        b.Post(new() { ["txt_commission"] = "3", ["txt_ShopName"] = "New Shop" }, "btn_updateAccount");
        b.Post(new() { ["ddl_existAccount"] = id }, target: "ddl_existAccount");
        Assert.Equal(("3", agentId, "New Shop"), (b.Value("txt_commission"), b.Value("DDl_Agent"), b.Value("txt_ShopName")));
    }
}
