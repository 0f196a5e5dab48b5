namespace Garnodex.View.Sale
{
    public partial class Receipt
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label txt_SaleNo;
        protected global::System.Web.UI.WebControls.Label txt_Article;
        protected global::System.Web.UI.WebControls.Label txtName;
        protected global::System.Web.UI.WebControls.Label txtContact;
        protected global::System.Web.UI.WebControls.Label txtAddress;
        protected global::System.Web.UI.WebControls.Label lbl_ItemName;
        protected global::System.Web.UI.WebControls.Label lbl_Karat;
        protected global::System.Web.UI.WebControls.Label lbl_RatePerGram;
        protected global::System.Web.UI.WebControls.Label lbl_Quantity;
        protected global::System.Web.UI.WebControls.TextBox txtDesc;
        protected global::System.Web.UI.WebControls.Label txtTotalWeight;
        protected global::System.Web.UI.WebControls.Label txtStoneWeight;
        protected global::System.Web.UI.WebControls.Label txtMotiWeight;
        protected global::System.Web.UI.WebControls.Label txtDiamondWeight;
        protected global::System.Web.UI.WebControls.Label txtWastage;
        protected global::System.Web.UI.WebControls.Label txtNetWeight;
        protected global::System.Web.UI.WebControls.Label txtGoldCost;
        protected global::System.Web.UI.WebControls.Label lbl_Making;
        protected global::System.Web.UI.WebControls.Label lbl_StonePrice;
        protected global::System.Web.UI.WebControls.Label lbl_MotiPrice;
        protected global::System.Web.UI.WebControls.Label lbl_DiamondPrice;
        protected global::System.Web.UI.WebControls.Label lbl_SubTotal;
        protected global::System.Web.UI.WebControls.Label lbl_Discount;
        protected global::System.Web.UI.WebControls.Label lbl_TotalAmount;
        protected global::System.Web.UI.WebControls.Label lbl_ReceiveAmount;
        protected global::System.Web.UI.WebControls.Label lbl_BalCash;
        protected global::System.Web.UI.WebControls.Image ViewImage;
        protected global::System.Web.UI.WebControls.Label paidamount_alpha;
        protected global::System.Web.UI.WebControls.Label txtPrintedDate;
    }
}
