// Stand-in for CefSharp's browser: loads no page, runs no script.
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        public ChromiumWebBrowser(string address)
        {
        }

        /// <summary>
        /// Binds nothing here, whereas CefSharp exposes the object to page JavaScript under the
        /// given name.
        /// </summary>
        public void RegisterJsObject(string name, object objectToBind)
        {
        }

        public void ExecuteScriptAsync(string script)
        {
        }
    }
}
