/*
 * No server work on load; the page shows only its markup.
 */
using System;
using System.Web.UI;

namespace Garnodex.view.reporting
{
    public partial class today : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
