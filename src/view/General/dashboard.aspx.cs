/*
 * Page with an empty load handler, so nothing is set server-side.
 */
using System;

namespace Garnodex
{
    public partial class dashboard : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
