namespace Garnodex.View.Sale
{
    public partial class confirmretail
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_ErrorMessage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_Success;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txtFromDate;
        protected global::System.Web.UI.HtmlControls.HtmlInputGenericControl txtToDate;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.GridView dgv;
        protected global::System.Web.UI.WebControls.Label lbl_EditMessage;
        protected global::System.Web.UI.WebControls.Button btn_EditInvoice;
        protected global::System.Web.UI.WebControls.Label lbl_DeleteMessage;
        protected global::System.Web.UI.WebControls.Button btn_DeleteInvoice;
    }
}
