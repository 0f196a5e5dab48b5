namespace Garnodex.View.Account
{
    public partial class FormSample
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl alertdiv;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl alertspan;
        protected global::System.Web.UI.WebControls.TextBox txtregno;
        protected global::System.Web.UI.WebControls.Button btn_search;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl detail;
        protected global::System.Web.UI.WebControls.Image studentimage;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl regno;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl name;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl program;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl section;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl semester;
        protected global::System.Web.UI.WebControls.CheckBox smoking;
        protected global::System.Web.UI.WebControls.CheckBox drug;
        protected global::System.Web.UI.WebControls.CheckBox misbehavier;
        protected global::System.Web.UI.WebControls.CheckBox bully;
        protected global::System.Web.UI.WebControls.CheckBox voilence;
        protected global::System.Web.UI.WebControls.CheckBox irregularity;
        protected global::System.Web.UI.WebControls.CheckBox disturbance;
        protected global::System.Web.UI.WebControls.CheckBox bunk;
        protected global::System.Web.UI.WebControls.CheckBox other;
        protected global::System.Web.UI.WebControls.TextBox txteventdate;
        protected global::System.Web.UI.WebControls.TextBox txteventtime;
        protected global::System.Web.UI.WebControls.TextBox txteventplace;
        protected global::System.Web.UI.WebControls.TextBox txtdescription;
        protected global::System.Web.UI.WebControls.FileUpload eventimage;
        protected global::System.Web.UI.WebControls.Button btn_submit;
    }
}
