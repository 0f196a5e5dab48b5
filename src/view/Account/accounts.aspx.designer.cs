namespace Garnodex.view
{
    public partial class accounts
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_error;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_success;
        protected global::System.Web.UI.WebControls.DropDownList DDL_UserType;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_existingaccount;
        protected global::System.Web.UI.WebControls.DropDownList ddl_existAccount;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl namecol;
        protected global::System.Web.UI.WebControls.TextBox txt_Name;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mobilecol;
        protected global::System.Web.UI.WebControls.TextBox txt_Mobile;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl landlinecol;
        protected global::System.Web.UI.WebControls.TextBox txt_Landline;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl shopnamecol;
        protected global::System.Web.UI.WebControls.TextBox txt_ShopName;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl citycol;
        protected global::System.Web.UI.WebControls.DropDownList DDL_City;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl careofcol;
        protected global::System.Web.UI.WebControls.TextBox txt_careof;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl addrcol;
        protected global::System.Web.UI.WebControls.TextBox txt_address;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl shortname;
        protected global::System.Web.UI.WebControls.TextBox txt_shortname;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl agent_ID_col;
        protected global::System.Web.UI.WebControls.DropDownList DDl_Agent;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Commision_col;
        protected global::System.Web.UI.WebControls.TextBox txt_commission;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl referenceIMG_col;
        protected global::System.Web.UI.WebControls.FileUpload image;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Account_Status_col;
        protected global::System.Web.UI.HtmlControls.HtmlInputCheckBox formCheck;
        protected global::System.Web.UI.WebControls.Button btn_updateAccount;
        protected global::System.Web.UI.WebControls.Button btn_CreateAccount;
    }
}
