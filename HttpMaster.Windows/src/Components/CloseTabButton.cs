/*
 * Toolbar button that only sets the close-tab tooltip.
 */
using HttpMaster.Texts;

namespace HttpMaster.Windows.Components;

internal class CloseTabButton : AppToolStripButton
{
    public CloseTabButton()
    {
        ToolTipText = FormStrings.closeTabButton;
    }
}
