/*
 * Wraps a single-column, single-select list of named values with a toolbar for add, delete,
 * duplicate, rename, show usage, highlight unused, delete unused and help. Apart from label
 * editing, the control does not change its items on its own. Each toolbar button or keyboard
 * shortcut raises a public event, and AddItem and DeleteItem are the public ways to change the
 * items. After an add, clone or delete-unused event returns, the control moves the selection.
 * CallSelectionChange forwards list selection changes to SelectedIndexChangedList and refreshes
 * which buttons are enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Images;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Displays a list of simple values.
    /// </summary>
    public class ListValuesControl : UserControl
    {
        #region Members

        /// <summary>
        /// Pixels subtracted from the list width when sizing its only column; a 256-pixel list
        /// gives a 231-pixel column.
        /// </summary>
        private const int ListColumnPadding = 25;

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components;
        private AppListView valuesListView;
        private ColumnHeader columnHeader1;
        private AppHelpButton helpButton;
        private AppToolStrip itemsToolStrip;
        private AppToolStripButton addButton;
        private AppToolStripButton deleteButton;
        private AppToolStripButton cloneButton;
        private AppToolStripButton showUnusedButton;
        private AppToolStripButton deleteUnusedButton;
        private ToolStripSeparator toolStripSeparator1;
        private AppToolStripButton renameButton;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private AppToolStripButton showInfoButton;
        private AppToolStripButton showUsageButton;

        #endregion

        #region Events

        /// <summary>
        /// Handle AfterLabelEdit event.
        /// </summary>
        public event EventHandler<LabelEditEventArgs> AfterLabelEditList;

        /// <summary>
        /// Handle SelectedIndexChanged event.
        /// </summary>
        public event EventHandler<EventArgs> SelectedIndexChangedList;

        /// <summary>
        /// Handle the Add click event.
        /// </summary>
        public event EventHandler<EventArgs> AddClick;

        /// <summary>
        /// Handle the Clone click event.
        /// </summary>
        public event EventHandler<EventArgs> CloneClick;

        /// <summary>
        /// Handle the Delete click event.
        /// </summary>
        public event EventHandler<EventArgs> DeleteClick;

        /// <summary>
        /// Handle the ShowUsage event.
        /// </summary>
        public event EventHandler<EventArgs> ShowUsageClick;

        /// <summary>
        /// Handle the ShowUnused event.
        /// </summary>
        public event EventHandler<EventArgs> ShowUnusedClick;

        /// <summary>
        /// Handle the DeleteUnused event.
        /// </summary>
        public event EventHandler<EventArgs> DeleteUnusedClick;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public ListValuesControl()
        {
            // InitializeComponent must run first, because it creates the buttons and the list that
            // the lines below use.
            InitializeComponent();

            Icons icons = new Icons();

            // These icons replace the images the designer code loads from resources.
            addButton.Image = icons.GetImageFromImageList("add.ico");
            deleteButton.Image = icons.GetImageFromImageList("delete.ico");
            cloneButton.Image = icons.GetImageFromImageList("clone.ico");
            renameButton.Image = icons.GetImageFromImageList("rename.ico");
            showUnusedButton.Image = icons.GetImageFromImageList("showUnused.ico");
            deleteUnusedButton.Image = icons.GetImageFromImageList("deleteUnused.ico");
            showUsageButton.Image = icons.GetImageFromImageList("showUsage.ico");
            showInfoButton.Image = icons.GetImageFromImageList("info.ico");

            // Every selection change in the list goes through CallSelectionChange.
            valuesListView.SelectionChange += ValuesListViewOnSelectionChange;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the HelpId.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string HelpId
        {
            get
            {
                // HelpId is kept on the hidden help button, which showInfoButton uses to open the
                // help form.
                return helpButton.HelpId;
            }
            set
            {
                helpButton.HelpId = value;
            }
        }

        #endregion

        #region Event Methods

        /// <summary>
        /// Hanlde the SelectionChange event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="listViewSelectionChangeEventArgs">ListViewSelectionChangeEventArgs.</param>
        private void ValuesListViewOnSelectionChange(object sender,
                                                     ListViewSelectionChangeEventArgs listViewSelectionChangeEventArgs)
        {
            CallSelectionChange();
        }

        /// <summary>
        /// Calls the SelectionChange event.
        /// </summary>
        private void CallSelectionChange()
        {
            // Subscribers are told first, and then the button states are updated.
            if (SelectedIndexChangedList != null)
            {
                SelectedIndexChangedList.Invoke(this, new EventArgs());
            }

            // Delete, clone, rename and show usage need a selected item; add, show unused, delete
            // unused and info are not toggled here.
            bool valSelected = valuesListView.SelectedItems.Count > 0;

            deleteButton.Enabled = valSelected;
            cloneButton.Enabled = valSelected;
            renameButton.Enabled = valSelected;
            showUsageButton.Enabled = valSelected;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Begins update.
        /// </summary>
        public void BeginUpdate()
        {
            valuesListView.BeginUpdate();
        }

        /// <summary>
        /// Ends update.
        /// </summary>
        public void EndUpdate()
        {
            valuesListView.EndUpdate();
        }

        /// <summary>
        /// Selects an item.
        /// </summary>
        /// <param name="index">Item.</param>
        public void SelectItem(int index)
        {
            // index must be a valid item index, or the collection indexer throws.
            valuesListView.SelectedItem = valuesListView.Items[index];
        }

        /// <summary>
        /// Focuses to list control.
        /// </summary>
        public void FocusList()
        {
            // Setting ActiveControl moves focus to the list inside this control.
            ActiveControl = valuesListView;
        }

        /// <summary>
        /// Ensures item is visible.
        /// </summary>
        /// <param name="index">Index.</param>
        public void EnsureItemVisible(int index)
        {
            valuesListView.EnsureVisible(index);
        }

        /// <summary>
        /// Returns list item collection.
        /// </summary>
        public ListView.ListViewItemCollection Items
        {
            get { return valuesListView.Items; }
        }


        /// <summary>
        /// Returns first selected item.
        /// </summary>
        public ListViewItem SelectedItem
        {
            // Throws when nothing is selected, so check ItemsSelected first.
            get { return valuesListView.SelectedItems[0]; }
        }

        /// <summary>
        /// Gets whether any item has been selected.
        /// </summary>
        public bool ItemsSelected
        {
            get { return valuesListView.SelectedItems.Count > 0; }
        }

        /// <summary>
        /// AfterLabelEdit method.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">LabelEditEventArgs.</param>
        private void valuesListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // An empty label, or a null one as the list reports when an edit is cancelled, cancels
            // the edit so the item keeps its old text.
            if (string.IsNullOrEmpty(e.Label))
            {
                e.CancelEdit = true;
            }

            // The edited item is selected again before subscribers run, so SelectedItem refers to
            // it.
            valuesListView.Items[e.Item].Selected = true;

            if (AfterLabelEditList != null)
            {
                // Subscribers get the same args, so they can read the new label and set CancelEdit
                // themselves.
                AfterLabelEditList(this, e);
            }
        }

        /// <summary>
        /// Add list item.
        /// </summary>
        /// <param name="tag">Tag.</param>
        /// <param name="text">Text.</param>
        /// <param name="edit">Initaite edit.</param>
        public void AddItem(string tag, string text, bool edit)
        {

            ListViewItem item = new ListViewItem { Text = text, Tag = tag };
            // New items always go to the end, which is why the add and clone handlers select the
            // last index afterwards.
            valuesListView.Items.Add(item);

            if (edit)
            {
                // BeginEdit works here because LabelEdit is turned on in InitializeComponent.
                item.BeginEdit();
            }
        }

        /// <summary>
        /// Delete item.
        /// </summary>
        public void DeleteItem()
        {
            // Needs a selected item; the item selected next is chosen so the selection stays near
            // the same place.
            int index = valuesListView.SelectedItems[0].Index;
            int? itemToSelect = null;

            if (valuesListView.Items.Count > 1)
            {
                // Trace with 3 items: deleting index 0 selects 0 (the old second item), deleting
                // index 1 selects 1 (the old third item), and deleting index 2, the last, selects
                // 1. With one item, itemToSelect stays null and nothing is selected afterwards.
                itemToSelect = index == 0 ? index : index == valuesListView.Items.Count - 1 ? index - 1 : index;
            }

            valuesListView.SelectedItems[0].Remove();

            if (itemToSelect != null)
            {
                valuesListView.Items[(int) itemToSelect].Selected = true;
            }
        }

        /// <summary>
        /// KeyUp handler.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">KeyEventArgs.</param>
        private void valuesListView_KeyUp(object sender, KeyEventArgs e)
        {
            // Ctrl+N works without a selection; Ctrl+D and Delete check for one here, while Ctrl+R
            // and Ctrl+U rely on checks inside their handlers.
            if (e.Control && e.KeyCode == Keys.N)
            {
                addButton_ButtonClickEvent(sender, new EventArgs());
            }

            if (e.Control && e.KeyCode == Keys.D && valuesListView.SelectedItems.Count != 0)
            {
                cloneButton_ButtonClickEvent(sender, new EventArgs());
            }

            if (e.Control && e.KeyCode == Keys.R)
            {
                renameButton_ButtonClickEvent(sender, new EventArgs());
            }

            if (e.Control && e.KeyCode == Keys.U)
            {
                showUsageButton_ButtonClickEvent(sender, new EventArgs());
            }
           

            if (e.KeyCode == Keys.Delete && valuesListView.SelectedItems.Count != 0)
            {
                // The key args are passed on, so DeleteClick subscribers get a KeyEventArgs when
                // the Delete key was pressed.
                deleteButton_ButtonClickEvent(sender, e);
            }
        }

        /// <summary>
        /// Add button clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void addButton_ButtonClickEvent(object sender, EventArgs e)
        {
            // Without a subscriber the button does nothing and no selection is attempted.
            if (AddClick == null)
            {
                return;
            }

            AddClick.Invoke(this, e);
            SelectItem(valuesListView.Items.Count - 1);
        }

        /// <summary>
        /// Clone button clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void cloneButton_ButtonClickEvent(object sender, EventArgs e)
        {
            if (CloneClick == null)
            {
                return;
            }

            CloneClick.Invoke(this, e);
            SelectItem(valuesListView.Items.Count - 1);
        }

        /// <summary>
        /// Delete button clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void deleteButton_ButtonClickEvent(object sender, EventArgs e)
        {
            if (DeleteClick == null)
            {
                return;
            }

            DeleteClick.Invoke(this, e);
            // Button states are refreshed after the owner has handled the delete.
            CallSelectionChange();
        }

        /// <summary>
        /// Show unused button clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void showUnusedButton_ButtonClickEvent(object sender, EventArgs e)
        {
            if (ShowUnusedClick != null)
            {
                ShowUnusedClick(this, e);
            }
        }

        /// <summary>
        /// Items toolstrip clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">ToolStripItemClickedEventArgs.</param>
        private void itemsToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Each click on a toolbar item moves keyboard focus to the strip.
            itemsToolStrip.Focus();
        }

        /// <summary>
        /// Delete unused button clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void deleteUnusedButton_ButtonClickEvent(object sender, EventArgs e)
        {
            if (DeleteUnusedClick == null)
            {
                return;
            }

            DeleteUnusedClick.Invoke(this, e);

            // If the owner removed every item, only the button states are refreshed; otherwise the
            // first item is selected.
            if (valuesListView.Items.Count == 0)
            {
                CallSelectionChange();
            }
            else
            {
                SelectItem(0);
            }
        }

        /// <summary>
        /// Rename button clicked.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void renameButton_ButtonClickEvent(object sender, EventArgs e)
        {
            // Rename needs exactly one selected item; since MultiSelect is off, any selection
            // qualifies.
            if (valuesListView.SelectedItems.Count == 1)
            {
                valuesListView.SelectedItems[0].BeginEdit();
            }
        }

        /// <summary>
        /// Values view resized.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void valuesListView_Resize(object sender, EventArgs e)
        {
            // Keeps the single column filling the list width as the list resizes.
            valuesListView.Columns[0].Width = valuesListView.Width - ListColumnPadding;
        }

        /// <summary>
        /// Cllicks the help button.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void showInfoButton_ButtonClickEvent(object sender, EventArgs e)
        {
            // Opens the help form of the hidden help button, which uses HelpId.
            helpButton.ShowHelpForm();
        }

        /// <summary>
        /// Show the selected item usage.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">EventArgs.</param>
        private void showUsageButton_ButtonClickEvent(object sender, EventArgs e)
        {
            // Ctrl+U reaches this handler directly, so the Enabled check stops it when no item is
            // selected.
            if (!showUsageButton.Enabled)
            {
                return;
            }

            if (ShowUsageClick != null)
            {
                ShowUsageClick(this, e);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container before the base control disposes the child
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ListValuesControl));
            helpButton = new AppHelpButton();
            valuesListView = new AppListView();
            columnHeader1 = new ColumnHeader();
            itemsToolStrip = new AppToolStrip();
            addButton = new AppToolStripButton();
            deleteButton = new AppToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            cloneButton = new AppToolStripButton();
            renameButton = new AppToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            showUsageButton = new AppToolStripButton();
            showUnusedButton = new AppToolStripButton();
            deleteUnusedButton = new AppToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            showInfoButton = new AppToolStripButton();
            itemsToolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // helpButton
            // 
            helpButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            helpButton.HelpId = "";
            helpButton.Location = new Point(233, 0);
            helpButton.Name = "helpButton";
            helpButton.Size = new Size(23, 22);
            helpButton.TabIndex = 2;
            helpButton.TabStop = false;
            helpButton.UseVisualStyleBackColor = true;
            helpButton.Visible = false;
            // 
            // valuesListView
            // 
            valuesListView.Columns.AddRange(new[] {columnHeader1});
            valuesListView.DisableSameItemSelectionEvent = true;
            valuesListView.Dock = DockStyle.Fill;
            valuesListView.EnableItemReorder = false;
            valuesListView.FullRowSelect = true;
            valuesListView.HeaderStyle = ColumnHeaderStyle.None;
            valuesListView.HideSelection = false;
            valuesListView.LabelEdit = true;
            valuesListView.LabelInEdit = false;
            valuesListView.Location = new Point(0, 25);
            valuesListView.MultiSelect = false;
            valuesListView.Name = "valuesListView";
            valuesListView.ShowItemToolTips = true;
            valuesListView.Size = new Size(256, 225);
            valuesListView.TabIndex = 1;
            valuesListView.UseCompatibleStateImageBehavior = false;
            valuesListView.View = View.Details;
            valuesListView.AfterLabelEdit += valuesListView_AfterLabelEdit;
            valuesListView.KeyUp += valuesListView_KeyUp;
            valuesListView.Resize += valuesListView_Resize;
            // 
            // columnHeader1
            // 
            columnHeader1.Width = 200;
            // 
            // itemsToolStrip
            // 
            itemsToolStrip.BackColor = Color.Transparent;
            itemsToolStrip.Font = new Font("Tahoma", 8.25F);
            itemsToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            itemsToolStrip.Items.AddRange(new ToolStripItem[]
                                              {
                                                  addButton,
                                                  deleteButton,
                                                  toolStripSeparator1,
                                                  cloneButton,
                                                  renameButton,
                                                  toolStripSeparator2,
                                                  showUsageButton,
                                                  showUnusedButton,
                                                  deleteUnusedButton,
                                                  toolStripSeparator3,
                                                  showInfoButton
                                              });
            itemsToolStrip.Location = new Point(0, 0);
            itemsToolStrip.Name = "itemsToolStrip";
            itemsToolStrip.Size = new Size(256, 25);
            itemsToolStrip.TabIndex = 0;
            itemsToolStrip.TabStop = true;
            itemsToolStrip.Text = "toolStrip1";
            itemsToolStrip.ItemClicked += itemsToolStrip_ItemClicked;
            // 
            // addButton
            // 
            addButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            addButton.Image = (Image) resources.GetObject("addButton.Image");
            addButton.ImageTransparentColor = Color.Magenta;
            addButton.Name = "addButton";
            addButton.Size = new Size(23, 22);
            addButton.ToolTipText = "Add new (Ctrl+N)";
            addButton.ButtonClickEvent += addButton_ButtonClickEvent;
            // 
            // deleteButton
            // 
            deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            deleteButton.Enabled = false;
            deleteButton.Image = (Image) resources.GetObject("deleteButton.Image");
            deleteButton.ImageTransparentColor = Color.Magenta;
            deleteButton.Name = "deleteButton";
            deleteButton.Size = new Size(23, 22);
            deleteButton.Tag = "";
            deleteButton.ToolTipText = "Delete (Del)";
            deleteButton.ButtonClickEvent += deleteButton_ButtonClickEvent;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // cloneButton
            // 
            cloneButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            cloneButton.Enabled = false;
            cloneButton.Image = (Image) resources.GetObject("cloneButton.Image");
            cloneButton.ImageTransparentColor = Color.Magenta;
            cloneButton.Name = "cloneButton";
            cloneButton.Size = new Size(23, 22);
            cloneButton.ToolTipText = "Duplicate (Ctrl+D)";
            cloneButton.ButtonClickEvent += cloneButton_ButtonClickEvent;
            // 
            // renameButton
            // 
            renameButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            renameButton.Enabled = false;
            renameButton.Image = (Image) resources.GetObject("renameButton.Image");
            renameButton.ImageTransparentColor = Color.Magenta;
            renameButton.Name = "renameButton";
            renameButton.Size = new Size(23, 22);
            renameButton.ToolTipText = "Rename (Ctrl+R)";
            renameButton.ButtonClickEvent += renameButton_ButtonClickEvent;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);
            // 
            // showUsageButton
            // 
            showUsageButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            showUsageButton.Enabled = false;
            showUsageButton.Image = (Image) resources.GetObject("showUsageButton.Image");
            showUsageButton.ImageTransparentColor = Color.Magenta;
            showUsageButton.Name = "showUsageButton";
            showUsageButton.Size = new Size(23, 22);
            showUsageButton.ToolTipText = "Show selected usage (Ctrl+U)";
            showUsageButton.ButtonClickEvent += showUsageButton_ButtonClickEvent;
            // 
            // showUnusedButton
            // 
            showUnusedButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            showUnusedButton.Image = (Image) resources.GetObject("showUnusedButton.Image");
            showUnusedButton.ImageTransparentColor = Color.Magenta;
            showUnusedButton.Name = "showUnusedButton";
            showUnusedButton.Size = new Size(23, 22);
            showUnusedButton.Text = "toolStripButton1";
            showUnusedButton.ToolTipText = "Highlight unused";
            showUnusedButton.ButtonClickEvent += showUnusedButton_ButtonClickEvent;
            // 
            // deleteUnusedButton
            // 
            deleteUnusedButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            deleteUnusedButton.Image = (Image) resources.GetObject("deleteUnusedButton.Image");
            deleteUnusedButton.ImageTransparentColor = Color.Magenta;
            deleteUnusedButton.Name = "deleteUnusedButton";
            deleteUnusedButton.Size = new Size(23, 22);
            deleteUnusedButton.Text = "toolStripButton1";
            deleteUnusedButton.ToolTipText = "Delete unused";
            deleteUnusedButton.ButtonClickEvent += deleteUnusedButton_ButtonClickEvent;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 25);
            // 
            // showInfoButton
            // 
            showInfoButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            showInfoButton.ImageTransparentColor = Color.Magenta;
            showInfoButton.Name = "showInfoButton";
            showInfoButton.Size = new Size(23, 22);
            showInfoButton.Text = "toolStripButton1";
            showInfoButton.ToolTipText = "Show info";
            showInfoButton.ButtonClickEvent += showInfoButton_ButtonClickEvent;
            // 
            // ListValuesControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(helpButton);
            Controls.Add(valuesListView);
            Controls.Add(itemsToolStrip);
            Name = "ListValuesControl";
            Size = new Size(256, 250);
            itemsToolStrip.ResumeLayout(false);
            itemsToolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
