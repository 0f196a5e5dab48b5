namespace Garnodex.view.stock
{
    public partial class transactions
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_ErrorMessage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_SucessMessage;
        protected global::System.Web.UI.WebControls.GridView dgv_Temporary;
        protected global::System.Web.UI.WebControls.Label lbl_Message;
        protected global::System.Web.UI.WebControls.Button btn_Discard;
    }
}
