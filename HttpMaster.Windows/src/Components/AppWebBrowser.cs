/*
 * Hosts web content as a locked-down viewer, with drag-drop, the browser's context menu and its
 * shortcuts disabled, and script errors suppressed.
 */
using System.Windows.Forms;

namespace HttpMaster.Windows.Components
{
    internal class AppWebBrowser : WebBrowser
    {
        public AppWebBrowser()
        {
            AllowWebBrowserDrop = false;
            IsWebBrowserContextMenuEnabled = false;
            ScriptErrorsSuppressed = true;
            WebBrowserShortcutsEnabled = false;
        }

        protected override void OnDocumentCompleted(WebBrowserDocumentCompletedEventArgs e)
        {
            base.OnDocumentCompleted(e);
            // DocumentCompleted can fire once per frame, so navigation is blocked only once the
            // whole page reports Complete.
            if (ReadyState == WebBrowserReadyState.Complete)
                AllowNavigation = false;
        }
    }
}
