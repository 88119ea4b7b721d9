/*
 * Builds a themed context menu for a formatted data viewer, with copy, select-all, word-wrap and
 * colour-settings items. Clicks on the first three are passed on as public events, keeping the
 * item as sender, so the owning viewer does the actual work. The owner pushes item state in
 * through write-only properties.
 */
using HttpMaster.Texts;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

internal sealed class PrettyDataViewerContextMenu : ThemedContextMenuStrip
{
    #region Constructors
    public PrettyDataViewerContextMenu()
    {
        _copyMenu = new() { ShortcutKeys = Keys.Control | Keys.C, Text = FormStrings.copy };
        _selectAllMenu = new() { ShortcutKeys = Keys.Control | Keys.A, Text = FormStrings.selectAll };
        _wordWrapMenu = new() { Text = FormStrings.wordWrap };
        _managePrettyViewColorsMenu = new() { Text = FormStrings.managePrettyViewColors + " ..." };

        // The null-conditional call makes a click with no subscriber do nothing.
        _copyMenu.Click += (s, e) => OnCopy?.Invoke(s, e);
        _selectAllMenu.Click += (s, e) => OnSelectAll?.Invoke(s, e);
        _wordWrapMenu.Click += (s, e) => OnWordWrap?.Invoke(s, e);
        // Unlike the other items, this one raises no event: it calls AppProcedures.OpenOptions
        // itself and passes 3 unchanged.
        _managePrettyViewColorsMenu.Click += (_, _) => AppProcedures.OpenOptions(3);

        Items.AddRange(
        [
            _copyMenu,
            _selectAllMenu,
            CreateSeparator(),
            _wordWrapMenu,
            CreateSeparator(),
            _managePrettyViewColorsMenu
        ]);
    }
    #endregion

    #region Public Events
    public event EventHandler? OnCopy;
    public event EventHandler? OnSelectAll;
    public event EventHandler? OnWordWrap;
    #endregion

    #region Public Properties
    /// <summary>
    /// Write-only setters that go straight to the items, so the menu keeps no copy of this state.
    /// </summary>
    public bool CopyEnabled { set => _copyMenu.Enabled = value; }
    public bool SelectAllEnabled { set => _selectAllMenu.Enabled = value; }
    public bool WordWrapChecked { set => _wordWrapMenu.Checked = value; }
    #endregion

    #region Private Methods
    /// <summary>
    /// Each call makes a new separator, because one ToolStripItem instance can hold only one place
    /// in an Items collection.
    /// </summary>
    private ToolStripSeparator CreateSeparator() => new();
    #endregion

    #region Private Properties
    private readonly AppToolStripMenuItem _copyMenu;
    private readonly AppToolStripMenuItem _selectAllMenu;
    private readonly AppToolStripMenuItem _wordWrapMenu;
    private readonly AppToolStripMenuItem _managePrettyViewColorsMenu;
    #endregion
}
