namespace Garnodex.view.stock
{
    public partial class stockcheck
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl date;
        protected global::System.Web.UI.WebControls.TextBox tag;
    }
}
