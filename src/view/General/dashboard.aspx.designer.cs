namespace Garnodex
{
    public partial class dashboard
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl probitionP;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl probitionC;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl timebar;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl marks_Id;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl BS;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl FourAbsentRule;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl CurSemBlockAdmission;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl CurSemBlockAcademic;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl CurSemBlockFinance;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_BlockAdmission;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_BlockAcademic;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbl_BlockFinance;
    }
}
