/*
 * Web browser used only for display: drops, its context menu, keyboard shortcuts and script error
 * dialogs are off, and once a document is fully loaded further navigation is blocked.
 */
namespace HttpMaster.Windows
{
    using System.Windows.Forms;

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

            // Navigation is locked only when the whole document reports Complete, not on every
            // completed event.
            if (ReadyState == WebBrowserReadyState.Complete)
            {
                AllowNavigation = false;
            }
        }
    }
}
