namespace Garnodex.View.Ledger
{
    public partial class GetLedgerDetails
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_success;
        protected global::System.Web.UI.WebControls.DropDownList account_type;
        protected global::System.Web.UI.WebControls.DropDownList existedUser;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.GridView ledgerDetailgrid;
    }
}
