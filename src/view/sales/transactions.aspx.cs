/*
 * Page whose empty Page_Load does no server-side work on any request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Garnodex.view.sales
{
    public partial class transactions : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
