/*
 * Master page that fills the shared header and sidebar on the first request from the profile id
 * held in session, and ends the session on logout. The same MasterPageModel carries that id to
 * each MasterPageBLL call.
 */
using Garnodex.BLL;
using Garnodex.DAL;
using Garnodex.Models;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Garnodex
{
    public partial class main : System.Web.UI.MasterPage
    {
        MasterPageBLL MBLL = new MasterPageBLL();
        MasterPageModel MModel = new MasterPageModel();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // A missing session entry converts to 0, so the BLL calls then receive profile id
                // 0.
                MModel.UserProfile_Id = Convert.ToInt32(Session["UserProfile_Id"]);
                username.Text = MBLL.getUserName(MModel);

                //To generate menus
                accordionSidebar.InnerHtml = MBLL.GenerateMenu(MModel);

                //For company name
                company_name.Text = MBLL.getCompany();
            }
        }

        protected void logout_Click(object sender, EventArgs e)
        {
            // Clear empties the entries for the rest of this request, and Abandon ends the session
            // once the request finishes.
            Session.Clear();
            Session.Abandon();
            Response.Redirect("~/view/login.aspx");
        }
    }
}
