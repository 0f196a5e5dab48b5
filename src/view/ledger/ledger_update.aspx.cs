using Garnodex.BLL;
using Garnodex.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Garnodex.view.ledger
{
    public partial class ledgerupdate : System.Web.UI.Page
    {
        LedgerUpdate_BLL lbll = new LedgerUpdate_BLL();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Holds only the placeholder until an account type is chosen and the list is
                // filled.
                existedUser.Items.Insert(0, new System.Web.UI.WebControls.ListItem("Select Existing Account", "0"));
                account_type.DataSource = lbll.GetUserTypes();
                account_type.DataTextField = "Name";
                account_type.DataValueField = "Id";
                account_type.DataBind();
                account_type.Items.Insert(0, new ListItem("Select UserType", "0"));
            }

        }

        protected void save_Click(object sender, EventArgs e)
        {
            LedgerModel lm = new LedgerModel();
            // A selected value of "0" (the placeholder) still passes this check and is sent as
            // account 0.
            if (!string.IsNullOrEmpty(existedUser.SelectedValue))
            {
                lm.Userprofile_Id = Convert.ToInt32(existedUser.SelectedValue);
            }
            // Gold and cash amounts go to the BLL as raw text; nothing here parses or checks them.
            lm.Gold_In = gold_in.Text;
            lm.Gold_Out = gold_out.Text;
            lm.Cash_In = cash_in.Text;
            lm.Cash_Out = cash_out.Text;
            lm.Dsecription = transaction_detail.Text;
            // Set CreatedBy from session
            lm.CreatedBy = Session["UserProfile_Id"].ToString();
            // Call the BLL to insert data
            Response response = lbll.InsertRecord(lm);
            if (response.ResponseId > 0)
            {
                lbl_success.InnerText = response.Message;
                lbl_success.Visible = true;
                lbl_error.Visible = false; // Ensure error message is hidden
                // Fields are cleared only on success so the user can correct and resend after an
                // error.
                ClearFormFields(); // Clear fields only on success
            }
            else
            {
                lbl_error.InnerText = response.Message;
                lbl_error.Visible = true;
                lbl_success.Visible = false; // Ensure success message is hidden
                                             // Retain form values in case of error
            }
        }


        private void ClearFormFields()
        {
            gold_in.Text = string.Empty;
            gold_out.Text = string.Empty;
            cash_in.Text = string.Empty;
            cash_out.Text = string.Empty;
            transaction_detail.Text = string.Empty;

            // Reset dropdowns
            existedUser.ClearSelection();
        }


        protected void account_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (account_type.SelectedValue != "0") // Ensure a valid account type is selected
            {
                // Clearing first keeps rebinding from adding a second copy of each item on every
                // type change.
                existedUser.Items.Clear(); // Clear previous items to avoid duplication
                                           // Parse account_type.SelectedValue to integer
                int usertype;
                // If parsing fails, usertype stays 0 and that is what gets sent to the lookup.
                int.TryParse(account_type.SelectedValue,out usertype);
                // Call your BLL method to fetch the Name
                existedUser.DataSource = lbll.GetExistedUser(usertype); // Pass selected value (ID)
                existedUser.DataTextField = "Name"; // Display column
                existedUser.DataValueField = "UserProfile_Id"; // Value column (ID)
                existedUser.DataBind(); // Bind data to dropdown

                // Add default item
                existedUser.Items.Insert(0, new ListItem("Select Existing Account", "0"));
            }
        }

        protected void existedUser_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
