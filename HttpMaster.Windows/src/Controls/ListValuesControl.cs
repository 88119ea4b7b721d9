/*
 * Wraps a single-column list view and a toolbar of item actions, and leaves all data changes to
 * subscribers of its public events. A toolbar click or keyboard shortcut reaches a handler, which
 * raises the matching event. Afterwards the handler either reselects an item or calls
 * HandleSelectionChange to recompute which buttons are enabled. Host code picks which buttons are
 * visible through setter-only properties. RemoveShortcuts turns off keyboard handling and trims
 * shortcut hints from several tooltips.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using ThemedListViewItem = HttpMaster.Windows.Components.ThemedListViewItem;

namespace HttpMaster.Windows.Controls;

public partial class ListValuesControl : ThemedUserControl {
  /// <summary>
  /// Set only through TutorialUrl and opened by the tutorial link only when it is not blank.
  /// </summary>
  private string _tutorialUrl;
  /// <summary>
  /// Once RemoveShortcuts sets this, valuesListView_KeyUp returns at once, so every key shortcut is
  /// off, including Delete, F5 and Alt+arrows; nothing here sets it back to false.
  /// </summary>
  private bool _removeShortcuts;

  public ListValuesControl() {
    InitializeComponent();

    showInfoButton.ToolTipText = FormStrings.showInfo;

    // Replaces the images loaded by InitializeComponent, so these assignments must run after it.
    addButton.Image = Icons.GetImageFromResourceIcon("add");
    deleteButton.Image = Icons.GetImageFromResourceIcon("delete");
    cloneButton.Image = Icons.GetImageFromResourceIcon("clone");
    renameButton.Image = Icons.GetImageFromResourceIcon("renameTab");
    showUnusedButton.Image = Icons.GetImageFromResourceIcon("showUnused");
    deleteUnusedButton.Image = Icons.GetImageFromResourceIcon("deleteUnused");
    showUsageButton.Image = Icons.GetImageFromResourceIcon("showUsage");
    showInfoButton.Image = Icons.GetImageFromResourceIcon("info");
    executeButton.Image = Icons.GetImageFromResourceIcon("executeSelected");

    downButton.Image = Icons.GetImageFromResourceIcon("moveDown");
    upButton.Image = Icons.GetImageFromResourceIcon("moveUp");

    // Most buttons start disabled, and this subscription is what enables them once an item is
    // selected.
    valuesListView.SelectionChange += ValuesListViewOnSelectionChange;
  }

  /// <summary>
  /// Only these six tooltips are trimmed; the show-usage and execute tooltips keep their text.
  /// </summary>
  public void RemoveShortcuts() {
    addButton.ToolTipText = RemoveShortcut(addButton.ToolTipText);
    deleteButton.ToolTipText = RemoveShortcut(deleteButton.ToolTipText);
    cloneButton.ToolTipText = RemoveShortcut(cloneButton.ToolTipText);
    renameButton.ToolTipText = RemoveShortcut(renameButton.ToolTipText);
    downButton.ToolTipText = RemoveShortcut(downButton.ToolTipText);
    upButton.ToolTipText = RemoveShortcut(upButton.ToolTipText);
    _removeShortcuts = true;
  }

  private string RemoveShortcut(string toolTipText) {
    // The pattern is greedy, so it drops everything from the first " (" to the last ")": "Move
    // selected down (Alt+Down arrow)" becomes "Move selected down".
    return Regex.Replace(toolTipText, " \\(.*\\)",  string.Empty);
  }

  public event EventHandler<LabelEditEventArgs> AfterLabelEditList;
  public event EventHandler<EventArgs> SelectedIndexChangedList;
  public event EventHandler<EventArgs> AddClick;
  public event EventHandler<EventArgs> CloneClick;
  public event EventHandler<EventArgs> DeleteClick;
  public event EventHandler<EventArgs> ShowUsageClick;
  public event EventHandler<EventArgs> ShowUnusedClick;
  public event EventHandler<EventArgs> DeleteUnusedClick;
  public event EventHandler<EventArgs> ExecuteClick;
  public event EventHandler<Other.ListViewReorderItemEventArgs> ReorderItem;

  [Browsable(true)]
  public string HelpId {
    get => helpButton.HelpId;
    set => helpButton.HelpId = value;
  }

  /// <summary>
  /// Writing a blank or whitespace value hides the tutorial link rather than clearing it to an
  /// empty link.
  /// </summary>
  public string TutorialUrl {
    set {
      _tutorialUrl = value;
      tutorialLabel.Visible = !string.IsNullOrWhiteSpace(value);
    }
  }

  [Browsable(true)]
  public bool HideCloneButton {
    set => cloneButton.Visible = !value;
  }

  [Browsable(true)]
  public bool HideShowUnusedButton {
    set => showUnusedButton.Visible = !value;
  }

  [Browsable(true)]
  public bool HideDeleteUnusedButton {
    set => deleteUnusedButton.Visible = !value;
  }

  [Browsable(true)]
  public bool HideShowUsage {
    set => showUsageButton.Visible = !value;
  }

  [Browsable(true)]
  public bool HideShowInfoButton {
    set => showInfoButton.Visible = !value;
  }

  [Browsable(false)]
  public bool EnableItemReorder {
    set => valuesListView.EnableItemReorder = value;
  }

  [Browsable(false)]
  public bool ShowExecuteButton {
    set => executeButton.Visible = value;
  }

  [Browsable(false)]
  public bool ShowDownButton {
    set => downButton.Visible = value;
  }

  [Browsable(false)]
  public bool ShowUpButton {
    set => upButton.Visible = value;
  }

  private void ValuesListViewOnSelectionChange(object sender, Other.ListViewSelectionChangeEventArgs listViewSelectionChangeEventArgs) {
    HandleSelectionChange();
  }

  /// <summary>
  /// Subscribers are notified before the buttons are updated. Only the first selected item is
  /// examined, since the list is single-select. With 3 items and index 2 selected, last is true, so
  /// Down is disabled and Up is enabled. The show-unused and delete-unused buttons are left
  /// untouched.
  /// </summary>
  private void HandleSelectionChange() {
    SelectedIndexChangedList?.Invoke(this, new EventArgs());

    var enabled = valuesListView.SelectedItems.Count > 0;
    var first = false;
    var last = false;

    if (enabled) {
      first = valuesListView.SelectedItems[0].Index == 0;
      last = valuesListView.SelectedItems[0].Index == valuesListView.Items.Count - 1;
    }

    deleteButton.Enabled = enabled;
    cloneButton.Enabled = enabled;
    renameButton.Enabled = enabled;
    showUsageButton.Enabled = enabled;
    executeButton.Enabled = enabled;
    downButton.Enabled = enabled && !last;
    upButton.Enabled = enabled && !first;
  }

  public void BeginUpdate() {
    valuesListView.BeginUpdate();
  }

  public void EndUpdate() {
    valuesListView.EndUpdate();
  }

  /// <summary>
  /// Does nothing on an empty list; otherwise index must lie within Items.
  /// </summary>
  public void SelectItem(int index) {
    if (valuesListView.Items == null || valuesListView.Items.Count == 0) {
      return;
    }

    valuesListView.SelectedItem = (ThemedListViewItem)valuesListView.Items[index];
  }

  public void FocusList() {
    ActiveControl = valuesListView;
  }

  public void EnsureItemVisible(int index) {
    valuesListView.EnsureVisible(index);
  }

  public ListView.ListViewItemCollection Items => valuesListView.Items;

  /// <summary>
  /// Reads SelectedItems[0], so it throws when nothing is selected; check ItemsSelected first.
  /// </summary>
  public ThemedListViewItem SelectedItem => (ThemedListViewItem)valuesListView.SelectedItems[0];

  public bool ItemsSelected => valuesListView.SelectedItems.Count > 0;

  /// <summary>
  /// Tag is stored as the item's Tag; when edit is true, label editing starts right away and ends
  /// in valuesListView_AfterLabelEdit.
  /// </summary>
  public void AddItem(string tag, string text, bool edit) {
    var item = new ThemedListViewItem {
      Text = text,
      Tag = tag,
    };

    valuesListView.Items.Add(item);

    if (edit) {
      item.BeginEdit();
    }
  }

  public void DeleteItem() {
    valuesListView.RemoveItem();
  }

  public void EditItem() {
    if (valuesListView.SelectedItems.Count == 1) {
      valuesListView.SelectedItems[0].BeginEdit();
    }
  }

  private void valuesListView_AfterLabelEdit(object sender, LabelEditEventArgs e) {
    // An empty label cancels the edit, but the item is still selected and AfterLabelEditList still
    // fires, so subscribers must check e.CancelEdit.
    if (string.IsNullOrEmpty(e.Label)) {
      e.CancelEdit = true;
    }

    valuesListView.Items[e.Item].Selected = true;

    AfterLabelEditList?.Invoke(this, e);
  }

  private void valuesListView_KeyUp(object sender, KeyEventArgs e) {
    if (_removeShortcuts) {
      return;
    }

    if (e.Control && e.KeyCode == Keys.N) {
      addButton_ButtonClickEvent(sender, new EventArgs());
    }

    if (e.Control && e.KeyCode == Keys.D && cloneButton.Enabled && cloneButton.Visible) {
      cloneButton_ButtonClickEvent(sender, new EventArgs());
    }

    if (e.Control && e.KeyCode == Keys.R) {
      renameButton_ButtonClickEvent(sender, new EventArgs());
    }

    if (e.Control && e.KeyCode == Keys.U) {
      showUsageButton_ButtonClickEvent(sender, new EventArgs());
    }

    if (e.KeyCode == Keys.Delete && valuesListView.SelectedItems.Count != 0) {
      // The delete and execute paths are only entered with a selection, and Ctrl+D only while its
      // button is enabled and shown. Ctrl+R relies on EditItem to cope with an empty selection.
      deleteButton_ButtonClickEvent(sender, e);
    }

    if (e.KeyCode == Keys.F5 && valuesListView.SelectedItems.Count != 0) {
      executeButton_ButtonClickEvent(sender, e);
    }

    // The move shortcuts need Alt and also require the button to be both enabled and visible, so
    // hiding a move button also disables its shortcut.
    if (!e.Alt) {
      return;
    }

    if (e.KeyCode == Keys.Down && downButton.Enabled && downButton.Visible) {
      downButton_ButtonClickEvent(downButton, new EventArgs());
    }

    if (e.KeyCode == Keys.Up && upButton.Enabled && upButton.Visible) {
      upButton_ButtonClickEvent(upButton, new EventArgs());
    }
  }

  /// <summary>
  /// With no subscriber nothing happens. Otherwise the new item is assumed to be appended: with 4
  /// items before the add, index 4 is selected.
  /// </summary>
  private void addButton_ButtonClickEvent(object sender, EventArgs e) {
    if (AddClick == null) {
      return;
    }

    AddClick.Invoke(this, e);
    SelectItem(valuesListView.Items.Count - 1);
  }

  private void cloneButton_ButtonClickEvent(object sender, EventArgs e) {
    if (CloneClick == null) {
      return;
    }

    CloneClick.Invoke(this, e);
    SelectItem(valuesListView.Items.Count - 1);
  }

  /// <summary>
  /// The deletion may leave nothing selected, so button states are recomputed directly.
  /// </summary>
  private void deleteButton_ButtonClickEvent(object sender, EventArgs e) {
    if (DeleteClick == null) {
      return;
    }

    DeleteClick.Invoke(this, e);
    HandleSelectionChange();
  }

  private void showUnusedButton_ButtonClickEvent(object sender, EventArgs e) {
    ShowUnusedClick?.Invoke(this, e);
  }

  private void itemsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
    // Clearing ActiveControl moves focus off the list when any toolbar item is clicked.
    ActiveControl = null;
  }

  private void deleteUnusedButton_ButtonClickEvent(object sender, EventArgs e) {
    if (DeleteUnusedClick == null) {
      return;
    }

    DeleteUnusedClick.Invoke(this, e);

    // SelectItem ignores an empty list, so in that case the buttons are refreshed here to disable
    // them.
    if (valuesListView.Items.Count == 0) {
      HandleSelectionChange();
      return;
    }

    SelectItem(0);
  }

  private void renameButton_ButtonClickEvent(object sender, EventArgs e) {
    // EditItem acts only when exactly one item is selected, so Ctrl+R with no selection is
    // ignored.
    EditItem();
  }

  private void valuesListView_Resize(object sender, EventArgs e) {
    // Refits column 0 to the list's new width; the header is hidden, so this is the only column
    // users see.
    AppProcedures.SetListViewColumnWidth(valuesListView, 0, true);
  }

  private void showInfoButton_ButtonClickEvent(object sender, EventArgs e) {
    helpButton.ShowHelpForm();
  }

  private void showUsageButton_ButtonClickEvent(object sender, EventArgs e) {
    // The Enabled check matters because Ctrl+U reaches this handler even when no item is selected.
    if (showUsageButton.Enabled) {
      ShowUsageClick?.Invoke(this, e);
    }
  }

  private void valuesListView_ReorderItem(object sender, Other.ListViewReorderItemEventArgs e) {
    // Forwards the list view as sender, not this control, then recomputes buttons because the
    // moved item may now be first or last.
    ReorderItem?.Invoke(sender, e);
    HandleSelectionChange();
  }

  private void executeButton_ButtonClickEvent(object sender, EventArgs e) {
    // Passes the original sender through, which is the list view when F5 triggered it.
    ExecuteClick?.Invoke(sender, e);
  }

  private void downButton_ButtonClickEvent(object sender, EventArgs e) {
    // The move itself happens in the list view.
    valuesListView.MoveItem(GlobalValues.MoveDirectionEnum.Down);
  }

  private void upButton_ButtonClickEvent(object sender, EventArgs e) {
    valuesListView.MoveItem(GlobalValues.MoveDirectionEnum.Up);
  }

  private void tutorialLabel_Click(object sender, EventArgs e) {
    // Checked again here because the link could only have been made visible with a non-blank URL.
    if (!string.IsNullOrWhiteSpace(_tutorialUrl)) {
      Global.OtherUtils.OpenUrl(_tutorialUrl);
    }
  }
}
