/*
 * Assigns roles to users in three steps. A user type fills the user list; a user fills the
 * unassigned-role dropdown and the assigned-role grid; Add inserts the chosen pair. Every change
 * goes through RoleManagementBLL and is followed by showroledetail, so both role views are rebuilt
 * from fresh data.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Garnodex.BLL;
using System.Data;
using Garnodex.Models;

namespace Garnodex.View.Account
{
    public partial class RoleManagement : System.Web.UI.Page
    {
        RoleManagementBLL RBLL;
        public RoleManagement()
        {
            RBLL = new RoleManagementBLL();
        }

        /// <summary>
        /// Only the first load binds user types, and later postbacks keep the dropdown items from
        /// view state. The user list holds just its placeholder until a type is chosen.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Category.DataSource = RBLL.GetUserTypes();
                Category.DataTextField = "Name";
                Category.DataValueField = "Id";
                Category.DataBind();
                Category.Items.Insert(0, new ListItem("Select UserType", "0"));
                existuser.Items.Insert(0, new ListItem("Select User", "0"));
            }
        }

        /// <summary>
        /// A selection that fails to parse becomes 0. The role placeholder has an empty value, so
        /// it yields role 0. When ResponseId is not positive, nothing is shown and the views are
        /// not refreshed.
        /// </summary>
        protected void add_Click(object sender, EventArgs e)
        {
            int.TryParse(existuser.SelectedValue, out int _userid);
            int.TryParse(role.SelectedValue, out int roleid);
            Response response = RBLL.Insert_New_Roles(_userid, roleid, Session["UserProfile_Id"].ToString());
            if (response.ResponseId > 0)
            {
                lbl_success.InnerText = response.Message;
                lbl_success.Visible = true;
                showroledetail();
            }
        }
        /// <summary>
        /// Rebinding from getUnAssignedRole drops a role once it is assigned, so it cannot be
        /// picked twice from the list. The "0" user placeholder parses, so it is queried as user 0.
        /// </summary>
        protected void showroledetail()
        {

            if (int.TryParse(existuser.SelectedValue, out int _userid))
            {
                role.DataSource = RBLL.getUnAssignedRole(_userid);
                role.DataTextField = "Name";
                role.DataValueField = "Id";
                role.DataBind();
                role.Items.Insert(0, new ListItem("Select Option", ""));
                rolegrid.DataSource = RBLL.getAssignedRole(_userid);
                rolegrid.DataBind();
            }
        }

        /// <summary>
        /// Lists users of the chosen type by their sUser_Id, keyed on UserProfile_Id. The role
        /// dropdown and grid keep what the previous user showed until a user is picked.
        /// </summary>
        protected void Category_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_success.Visible = false;
            int.TryParse(Category.SelectedValue, out int Id);
            existuser.DataSource = RBLL.GetUsersListTypeWise(Id);
            existuser.DataTextField = "sUser_Id";
            existuser.DataValueField = "UserProfile_Id";
            existuser.DataBind();
            existuser.Items.Insert(0, new ListItem("Select User", "0"));
        }

        protected void existuser_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_success.Visible = false;
            showroledetail();
        }

        /// <summary>
        /// CommandArgument holds the UserRole_Id, and the toggle is recorded under sUserId from
        /// session. The role views are then rebuilt so the grid shows the new status.
        /// </summary>
        protected void rolegrid_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            Response response = new Response();
            if (e.CommandName == "Active")
            {
                string userRole_Id = e.CommandArgument.ToString();
                response = RBLL.UpdateAssignedRole(userRole_Id, true, Session["sUserId"].ToString());
                showroledetail();
                lbl_success.InnerText = response.Message;
                lbl_success.Visible = true;
            }
            else if (e.CommandName == "Deactive")
            {
                string userRole_Id = e.CommandArgument.ToString();
                response = RBLL.UpdateAssignedRole(userRole_Id, false, Session["sUserId"].ToString());
                showroledetail();
                lbl_success.InnerText = response.Message;
                lbl_success.Visible = true;
            }
        }

        /// <summary>
        /// Leaves each row only the button for the opposite state; any status other than "Active"
        /// is treated as inactive.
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
    }
}
