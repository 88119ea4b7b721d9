using System;
using System.Windows.Forms;

namespace HttpMaster.Windows.Components
{
    /// <summary>
    /// The keyboard shortcuts of the include/exclude lines menu: Ctrl+Shift+E excludes the selected
    /// lines, Ctrl+Shift+I includes them.
    /// </summary>
    internal sealed class IncludeExcludeShortcutHelper
    {
        /// <summary>
        /// Runs the action of a shortcut key and returns true, or returns false for any other key.
        /// </summary>
        public bool Handle(Keys keyData, Action exclude, Action include)
        {
            switch (keyData)
            {
                case Keys.Control | Keys.Shift | Keys.E:
                    exclude();
                    return true;
                case Keys.Control | Keys.Shift | Keys.I:
                    include();
                    return true;
                default:
                    return false;
            }
        }
    }
}
