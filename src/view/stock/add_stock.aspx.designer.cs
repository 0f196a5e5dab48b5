namespace Garnodex.view.stock
{
    public partial class add_stock
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_ErrorMessage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_Message;
        protected global::System.Web.UI.WebControls.DropDownList DDL_Supplier;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        protected global::System.Web.UI.WebControls.RadioButton rbtn_Purchase;
        protected global::System.Web.UI.WebControls.RadioButton rbtn_Approval;
        protected global::System.Web.UI.WebControls.TextBox txt_TotalWeight;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.DropDownList DDL_Category;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.DropDownList DDL_Product;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txt_DiamondWeight;
        protected global::System.Web.UI.WebControls.TextBox txt_DiamondPrice;
        protected global::System.Web.UI.WebControls.TextBox txt_motiWeight;
        protected global::System.Web.UI.WebControls.TextBox txt_motiPrice;
        protected global::System.Web.UI.WebControls.TextBox txt_stoneWeight;
        protected global::System.Web.UI.WebControls.TextBox txt_stonePrice;
        protected global::System.Web.UI.WebControls.TextBox txt_RatiKaat;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator10;
        protected global::System.Web.UI.WebControls.TextBox txt_Desc;
        protected global::System.Web.UI.WebControls.Button btn_AddToList;
        protected global::System.Web.UI.WebControls.GridView dgv_ProductReceivedDetail;
        protected global::System.Web.UI.WebControls.TextBox txt_ReturnDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.TextBox txt_GoldRate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.CheckBox chk_StoneToGold;
        protected global::System.Web.UI.WebControls.Button btn_Save;
        protected global::System.Web.UI.WebControls.Button btn_TempPrint;
        protected global::System.Web.UI.WebControls.Button btn_Refresh;
    }
}
