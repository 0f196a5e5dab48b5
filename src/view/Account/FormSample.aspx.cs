/*
 * Code-behind for a form page whose Page_Load does nothing, so no control is filled or read here.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;



namespace Garnodex.View.Account
{
    public partial class FormSample : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
