namespace Garnodex.view.stock
{
    public partial class details
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable dataTable;
    }
}
