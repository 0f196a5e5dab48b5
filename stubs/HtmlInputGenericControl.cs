// Stand-in for System.Web.UI.HtmlControls.HtmlInputGenericControl, a .NET 4.5 class that Mono's
// System.Web lacks. It is an input box of any type (here type="date") whose Value posts back;
// HtmlInputText gives it the post-back data loading. Markup registers it under the prefix "html".
namespace System.Web.UI.HtmlControls
{
    public class HtmlInputGenericControl : HtmlInputText
    {
        public HtmlInputGenericControl() : base("text") { }

        public HtmlInputGenericControl(string type) : base(type) { }
    }
}
