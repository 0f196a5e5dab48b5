namespace Garnodex.View.Stock
{
    public partial class StockReturn
    {
        protected global::System.Web.UI.WebControls.DropDownList DDL_Supplier;
        protected global::System.Web.UI.WebControls.TextBox txt_TagNo;
        protected global::System.Web.UI.WebControls.Button btn_AddToList;
        protected global::System.Web.UI.WebControls.GridView dgv_ProductDetail;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl date;
        protected global::System.Web.UI.WebControls.TextBox txt_GoldRate;
        protected global::System.Web.UI.WebControls.Button btn_Processed;
        protected global::System.Web.UI.WebControls.Button btn_tempPrint;
    }
}
