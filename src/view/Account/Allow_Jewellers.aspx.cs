/*
 * Lets a user link jewellers to a sales person. The sales-person list loads once. Choosing one
 * fills the jeweller dropdown through get_Jeweller and the assignment grid through
 * DisplayAssignedJeweller. Adding or toggling an assignment goes through Allow_JewellersBLL, both
 * views are then rebound, and lbl_success reports the returned message.
 */
using Garnodex.BLL;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Garnodex.View.Account
{
    public partial class Allow_Jewellers : System.Web.UI.Page
    {
        /// <summary>
        /// Created in the constructor, so every page instance, postbacks included, has its own
        /// business-layer object before any event handler runs.
        /// </summary>
        Allow_JewellersBLL AJBLL;
        public Allow_Jewellers()
        {
            AJBLL = new Allow_JewellersBLL();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                getSaleman();
            }
        }
        /// <summary>
        /// Loads users of type 4 and shows each as Name-Mobile; for example, Name "A" with Mobile
        /// "123" becomes "A-123". With no rows the dropdown is left unbound and no placeholder is
        /// added.
        /// </summary>
        protected void getSaleman()
        {
            DataTable dt = AJBLL.GetUsersListTypeWise(4);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["Name"] = dt.Rows[i]["Name"]?.ToString() + "-" + dt.Rows[i]["Mobile"]?.ToString();
            }
            if (dt.Rows.Count > 0)
            {
                ddlSaleman.DataSource = dt;
                ddlSaleman.DataTextField = "Name";
                ddlSaleman.DataValueField = "UserProfile_Id";
                ddlSaleman.DataBind();
                ddlSaleman.Items.Insert(0, new ListItem("Select Sales Person", "0"));
            }
        }

        protected void ddlSaleman_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_success.Visible = false;
            get_Jeweller();
            DisplayAssignedJeweller();
        }

        /// <summary>
        /// Passes the selected value as text, so the "0" placeholder is queried too. It hides
        /// lbl_success, which is why callers set the message only after calling it.
        /// </summary>
        private void DisplayAssignedJeweller()
        {
            lbl_success.Visible = false;
            rolegrid.DataSource = AJBLL.Get_Assigned_Jeweller(ddlSaleman.SelectedItem.Value);
            rolegrid.DataBind();
            rolegrid.Visible = true;
        }

        protected void add_Click(object sender, EventArgs e)
        {
            int.TryParse(ddlSaleman.SelectedValue, out int Salesman_Id);
            int.TryParse(ddlJeweller.SelectedValue, out int Jeweller_Id);
            // Requires UserProfile_Id in session; ToString on a missing entry throws.
            var User_Id = Session["UserProfile_Id"].ToString();
            Models.Response response = AJBLL.Assign_New_Jeweller(Salesman_Id, Jeweller_Id, User_Id);
            // A positive ResponseId means success, and the grid and the jeweller choices are
            // rebound before the message is shown. In both cases the returned message is
            // displayed.
            if (response.ResponseId > 0)
            {
                DisplayAssignedJeweller();
                get_Jeweller();
                lbl_success.InnerText = response.Message;
                lbl_success.Visible = true;
            }
            else
            {
                lbl_success.InnerText = response.Message;
                lbl_success.Visible = true;
            }
        }

        /// <summary>
        /// Each row shows only the button that changes its status: Active rows lose btnActive, and
        /// rows with any other status value lose btnDeactive.
        /// </summary>
        protected void rolegrid_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                string status = DataBinder.Eval(e.Row.DataItem, "Status").ToString();
                Button btnActive = (Button)e.Row.FindControl("btnActive");
                Button btnDeactive = (Button)e.Row.FindControl("btnDeactive");
                if (status == "Active")
                {
                    btnActive.Visible = false;
                }
                else
                {
                    btnDeactive.Visible = false;
                }
            }
        }

        /// <summary>
        /// CommandArgument carries the assignment id, and the change is recorded under sUserId from
        /// session. The grid is rebound before the message is set, because rebinding hides
        /// lbl_success.
        /// </summary>
        protected void rolegrid_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            Models.Response objResponse = new Models.Response();
            if (e.CommandName == "Active")
            {
                string _id = e.CommandArgument.ToString();
                objResponse = AJBLL.UpdateAssignJeweller(_id, true, Session["sUserId"].ToString());
                DisplayAssignedJeweller();
                lbl_success.InnerText = objResponse.Message;
                lbl_success.Visible = true;
            }
            else if (e.CommandName == "Deactive")
            {
                string _id = e.CommandArgument.ToString();
                objResponse = AJBLL.UpdateAssignJeweller(_id, false, Session["sUserId"].ToString());
                DisplayAssignedJeweller();
                lbl_success.InnerText = objResponse.Message;
                lbl_success.Visible = true;
            }
        }
        /// <summary>
        /// Runs only when the selected value is numeric, which includes the "0" placeholder. Items
        /// are cleared first, so an empty result leaves the list empty with no placeholder.
        /// </summary>
        protected void get_Jeweller()
        {
            if (int.TryParse(ddlSaleman.SelectedValue, out int Salesman_Id))
            {
                DataTable dt = AJBLL.GetJewllers(ddlSaleman.SelectedItem.Value);
                ddlJeweller.Items.Clear();

                if (dt.Rows.Count > 0)
                {
                    ddlJeweller.DataSource = dt;
                    ddlJeweller.DataTextField = "Name";
                    ddlJeweller.DataValueField = "Id";
                    ddlJeweller.DataBind();
                    ddlJeweller.Items.Insert(0, new ListItem("Select Jeweller", "0"));
                }
            }
        }
    }
}
