/*
 * A themed tab page that carries the ids, type and menu flags AppTabControl reads, and shortens
 * its header text to fit a width limit. Setting TabText stores the full text in FullTabText and
 * shows a possibly shortened form, with a trailing * when IsDirty is set. AddDirtyCharacter
 * reapplies the stored text after IsDirty changes.
 */
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

/// <inheritdoc />
internal class AppTabPage : ThemedTabPage
{
    #region Public properties

    public string? ItemId { get; set; }

    public string TabId { get; set; } = null!;

    public string? TabGroupId { get; set; }

    public AppTabControl.TabTypeEnum TabType { get; set; }

    public bool IsDirty { get; set; }
    public bool ShowTabContextMenu { get; set; }
    public bool ShowPartialTabContextMenu { get; set; }

    public string? FullTabText { get; set; }

    public GlobalValues.ExecutionsTypeEnum ExecutionsType { get; set; }

    #endregion

    #region Public methods

    public bool AlreadyBeenSelected { get; set; }

    public string TabText
    {
        get => Text;
        set
        {
            FullTabText = value;

            SetTabText(value);
        }
    }

    public void AddDirtyCharacter()
    {
        SetTabText(FullTabText!);
    }

    #endregion

    #region Private methods

    private void SetTabText(string itemName)
    {
        var toolTip = false;

        // Measured on a screen graphics: CreateGraphics would make the page's window before the page
        // has its tab control, and Mono then never shows the page's controls.
        using (var graph = Graphics.FromHwnd(IntPtr.Zero))
        {
            var displayName = itemName + (IsDirty ? "*" : string.Empty);
            var measuredString = graph.MeasureString(displayName, Font).Width;
            var scaledLimit = AppProcedures.CalculateScaledSize(150 - (AppData.ApplicationSettings!.ShowTabCloseButton ? 18 : 0));

            // Drops one character at a time and appends "..." until the text fits. At scale 1 the
            // limit is 150, or 132 when close buttons take 18. Once the text has been shortened,
            // the tooltip holds the full text.
            while (measuredString > scaledLimit)
            {
                itemName = itemName.Remove(itemName.Length - 1, 1);
                displayName = itemName + "..." + (IsDirty ? "*" : string.Empty);

                measuredString = graph.MeasureString(displayName, Font).Width;

                toolTip = true;
            }

            Text = displayName;
            ToolTipText = toolTip ? FullTabText + (IsDirty ? "*" : string.Empty) : null;
        }
    }

    #endregion
}
