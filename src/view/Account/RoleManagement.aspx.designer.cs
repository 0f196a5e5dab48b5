namespace Garnodex.View.Account
{
    public partial class RoleManagement
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_success;
        protected global::System.Web.UI.WebControls.DropDownList Category;
        protected global::System.Web.UI.WebControls.DropDownList existuser;
        protected global::System.Web.UI.WebControls.DropDownList role;
        protected global::System.Web.UI.WebControls.Button add;
        protected global::System.Web.UI.WebControls.GridView rolegrid;
    }
}
