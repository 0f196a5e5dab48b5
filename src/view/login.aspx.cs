/*
 * Login page that checks the entered name and password through loginBLL. On a match it stores the
 * profile id, user type and sUser_Id in session and moves to the dashboard; otherwise it shows an
 * error.
 */
using Garnodex.BLL;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Garnodex.view
{
    public partial class login : System.Web.UI.Page
    {
        loginBLL lBLL = new loginBLL();
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btn_login_Click(object sender, EventArgs e)
        {
            DataTable data = lBLL.identifyUser(name.Text, pass.Text);
            if (data.Rows.Count > 0)
            {
                // Values are stored as strings. The master page converts the profile id back with
                // Convert.ToInt32, and the account page compares the type to "4".
                Session["UserProfile_Id"] = data.Rows[0]["UserProfile_Id"].ToString();
                Session["UserType_Id"] = data.Rows[0]["UserType_Id"].ToString();
                Session["sUserId"] = data.Rows[0]["sUser_Id"].ToString();
                // The relative path resolves against this page's folder, giving
                // view/General/dashboard.aspx.
                Response.Redirect("General/dashboard.aspx");
            }
            else
            {
                lblErrorMessage.Text = "Incorrect Mobile Number Or Password";
                lblErrorMessage.Visible = true;
            }
        }
    }
}
