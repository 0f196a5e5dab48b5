namespace Garnodex.view.stock
{
    public partial class categories
    {
        protected global::System.Web.UI.WebControls.TextBox quantity;
        protected global::System.Web.UI.WebControls.DropDownList category;
        protected global::System.Web.UI.WebControls.Button add;
        protected global::System.Web.UI.WebControls.GridView category_grid;
    }
}
