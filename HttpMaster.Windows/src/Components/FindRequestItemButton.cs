using HttpMaster.Images;
using HttpMaster.Texts;

namespace HttpMaster.Windows.Components;

/// <summary>
/// Toolbar button that stands for finding a request item; its owner handles the click.
/// </summary>
internal class FindRequestItemButton : AppToolStripButton
{
    public FindRequestItemButton()
    {
        Image = Icons.GetImageFromResourceIcon("findItem");
        ToolTipText = FormStrings.findRequestItem;
    }
}
