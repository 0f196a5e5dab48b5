/*
 * Hooks the application start event but does no work when it fires.
 */
using System;
using System.Web;

namespace Garnodex
{
    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {

        }
    }
}
