/*
 * Shows a user's ledger entries. Picking an account type loads matching users through
 * LedgerUpdate_BLL, and picking a user binds the GetLedgerDetails output to the grid.
 */
using Garnodex.BLL;
using System;
using System.Data;
using System.Web.UI.WebControls;

namespace Garnodex.View.Ledger
{
    public partial class GetLedgerDetails : System.Web.UI.Page
    {
        LedgerUpdate_BLL lbll = new LedgerUpdate_BLL();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The account list holds only its placeholder until a type is chosen.
                existedUser.Items.Insert(0, new ListItem("Select Existing Account", "0"));

                account_type.DataSource = lbll.GetUserTypes();
                account_type.DataTextField = "Name";
                account_type.DataValueField = "Id";
                account_type.DataBind();

                account_type.Items.Insert(0, new ListItem("Select UserType", "0"));
            }
        }

        /// <summary>
        /// Choosing the "0" placeholder changes nothing, so the user list keeps its previous
        /// entries. Otherwise the list is cleared and rebuilt, and the placeholder is put back at
        /// the top.
        /// </summary>
        protected void account_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (account_type.SelectedValue != "0")
            {
                existedUser.Items.Clear();
                int.TryParse(account_type.SelectedValue, out int UserTypeID);
                existedUser.DataSource = lbll.GetExistedUser(UserTypeID);
                existedUser.DataTextField = "Name";
                existedUser.DataValueField = "UserProfile_Id";
                existedUser.DataBind();
                existedUser.Items.Insert(0, new ListItem("Select Existing Account", "0"));
            }
            
        }

        /// <summary>
        /// The selected value is passed as text, including the "0" placeholder. A null table hides
        /// the grid, while an empty table still binds and shows it.
        /// </summary>
        protected void existedUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = lbll.GetLedgerDetails(existedUser.SelectedValue);
            if (dt != null)
            {
                ledgerDetailgrid.DataSource = dt;
                ledgerDetailgrid.DataBind();
                ledgerDetailgrid.Visible = true;
            }
            else
            {
                ledgerDetailgrid.Visible = false;
            }
            
        }

        protected void ledgerDetailgrid_RowDataBound(object sender, GridViewRowEventArgs e)
        {

        }

        protected void ledgerDetailgrid_RowCommand(object sender, GridViewCommandEventArgs e)
        {

        }
    }
}
