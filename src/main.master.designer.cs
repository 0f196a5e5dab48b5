namespace Garnodex
{
    public partial class main
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl accordionSidebar;
        protected global::System.Web.UI.WebControls.Label company_name;
        protected global::System.Web.UI.WebControls.Label username;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
    }
}
