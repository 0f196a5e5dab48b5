namespace Garnodex.View.Stock
{
    public partial class StockConformTransaction
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_ErrorMessage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_SucessMessage;
        protected global::System.Web.UI.WebControls.GridView dgv_ConformTransaction;
        protected global::System.Web.UI.WebControls.GridView dgv_Detail;
        protected global::System.Web.UI.WebControls.Label lbl_Message;
        protected global::System.Web.UI.WebControls.Button btn_Discard;
    }
}
