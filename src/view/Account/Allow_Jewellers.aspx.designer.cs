namespace Garnodex.View.Account
{
    public partial class Allow_Jewellers
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_success;
        protected global::System.Web.UI.WebControls.DropDownList ddlSaleman;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.DropDownList ddlJeweller;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.Button add;
        protected global::System.Web.UI.WebControls.GridView rolegrid;
    }
}
