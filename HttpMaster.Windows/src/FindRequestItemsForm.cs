/*
 * A modal search box that gathers a search text and an item type, raises FindRequestItem so the
 * owner can run the search, and lets the user step through the results. The Source setter picks
 * the layout, and every handler branches on the chosen source. For request and variable lists, the
 * owner returns matching ids once, and the form walks _foundIds itself, raising SelectRequestItem
 * for each step. For the execution log and data, each previous or next step raises FindRequestItem
 * again with a direction. Search texts are kept in the application settings and reloaded into the
 * drop-down after every search.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using static HttpMaster.Global.GlobalValues;
using Message = System.Windows.Forms.Message;

// ReSharper disable UseObjectOrCollectionInitializer

namespace HttpMaster.Windows
{
    public class FindRequestItemsForm : BaseModalForm
    {
        /// <summary>
        /// Chosen search target; the handlers read it to decide the layout, which buttons are live
        /// and how stepping works.
        /// </summary>
        private FindRequestItemSource _source; 
        /// <summary>
        /// Ids returned by the last list search; null until a list search has run, which is why the
        /// F3 handling checks its count before stepping.
        /// </summary>
        private List<string> _foundIds;
        /// <summary>
        /// Position in _foundIds of the item last selected; -1 means none yet, so the next step
        /// goes to the first item and the previous step to the last.
        /// </summary>
        private int _selectedItemIndex = -1;

        public FindRequestItemsForm()
        {
            InitializeComponent();

            // Takes the inherited header and bottom panels out of the form's controls, so only the
            // search controls are shown.
            Controls.Remove(bottomPanel1);
            Controls.Remove(bottomPanel2);
            Controls.Remove(bottomPanel3);
            Controls.Remove(topPanel);

            // The type list is bound by Id, so SelectedValue yields that Id, which is later
            // unboxed with a byte cast; the Id must be a byte for those casts to succeed.
            typeComboBox.DataSource = GlobalValues.FindRequestItemTypes;
            typeComboBox.ValueMember = "Id";
            typeComboBox.DisplayMember = "Name";

            foundItemsLabel.ForeColor = ThemeProcedures.IsDefaultTheme() ? SystemColors.GrayText : ThemeProcedures.GetDisabledColor();

            findButton.Image = Icons.GetImageFromResourceIcon("findItem");
            clearSearchButton.Image = Icons.GetImageFromResourceIcon("clearSearch");
            selectPreviousButton.Image = Icons.GetImageFromResourceIcon("previous");
            selectNextButton.Image = Icons.GetImageFromResourceIcon("next");

            // The stepping buttons stay hidden until a list search finds items or an execution
            // source is chosen.
            iterateItemsToolStrip.Visible = false;
        }

        public FindRequestItemSource Source
        {
            private get => _source;
            set
            {
                _source = value;

                // Height used for the full layout; with the designer positions it is 100 + 80 - 73
                // = 107, and the request list keeps this value.
                var newHeight = foundItemsLabel.Bottom + foundItemsLabel.Top - typeComboBox.Bottom;

                // Variable searches use one fixed type, so the selector is hidden and the label
                // and stepping strip move up into its place; with the designer positions the
                // height becomes 70 + 50 - 43 = 77.
                if (_source == FindRequestItemSource.VariableList)
                {
                    typeComboBox.SelectedValue = (byte)1;
                    typeComboBox.Visible = false;
                    foundItemsLabel.Top = typeComboBox.Top;
                    iterateItemsToolStrip.Top = typeComboBox.Top; ;
                    newHeight = foundItemsLabel.Bottom + foundItemsLabel.Top - findComboBox.Bottom;
                }

                // Execution searches hide the type selector, the count label and the find and
                // clear strip; the stepping strip takes the find strip's spot beside the text box,
                // and its buttons run the search themselves.
                if (_source == FindRequestItemSource.ExecutionLog || _source == FindRequestItemSource.ExecutionData)
                {
                    typeComboBox.SelectedValue = (byte)1;
                    typeComboBox.Visible = false;

                    foundItemsLabel.Visible = false;
                    executionDataToolStrip.Visible = false;

                    iterateItemsToolStrip.Location = executionDataToolStrip.Location;
                    iterateItemsToolStrip.Visible = true;

                    // Cuts the form off at the middle of the hidden type selector: 50 + 23 / 2 =
                    // 61 with integer division.
                    newHeight = (typeComboBox.Top + (typeComboBox.Bottom - typeComboBox.Top)/2); 
                }

                ClientSize = new Size(ClientSize.Width, newHeight);
            }
        }

        /// <summary>
        /// Raised for every search; the handler fills FoundCount and FoundIds on the arguments, and
        /// the form reads them after the call returns.
        /// </summary>
        public event EventHandler<SearchItemsEventArgs> FindRequestItem;

        /// <summary>
        /// Raised with the id of the item to select as the user steps through list results.
        /// </summary>
        public event EventHandler<string> SelectRequestItem;

        /// <summary>
        /// Loads the stored search texts and puts the first one into the text box; FillSearchData
        /// reads Source, so the request list's stored type is restored only if Source is already
        /// set.
        /// </summary>
        public void FillData()
        {
            FillSearchData(true);
        }

        private void findComboBox_TextChanged(object sender, EventArgs e)
        {
            // Execution sources have no visible find button, so the previous and next buttons are
            // toggled instead; blank or whitespace-only text disables whichever set applies.
            var enabled = !string.IsNullOrWhiteSpace(findComboBox.Text);
            
            if (_source == FindRequestItemSource.ExecutionLog ||
                _source == FindRequestItemSource.ExecutionData)
            {
                selectPreviousButton.Enabled = enabled;
                selectNextButton.Enabled = enabled;
                return;
            }

            findButton.Enabled = enabled;
        }

        /// <summary>
        /// Rebuilds the drop-down from the stored searches; setText false keeps what the user
        /// typed, as used after a search and after clearing.
        /// </summary>
        private void FillSearchData(bool setText)
        {
            // put search strings into combobox list 
            findComboBox.Items.Clear();
            // The list is cleared before this check, so with no settings the drop-down is left
            // empty.
            if (AppData.ApplicationSettings == null) return;

            foreach (string s in AppData.ApplicationSettings.RequestItemSearches)
            {
                findComboBox.Items.Add(s);
            }

            if (setText && AppData.ApplicationSettings.RequestItemSearches.Any())
            {
                findComboBox.Text = AppData.ApplicationSettings.RequestItemSearches[0];
            }
            
            // Only the request list remembers its type; the other sources pin it to 1 in the
            // Source setter.
            if (Source == FindRequestItemSource.RequestList)
            {
                typeComboBox.SelectedValue = AppData.ApplicationSettings.RequestItemSearchType;
            }
        }

        private void SearchForText(SearchDirectionEnum searchDirection)
        {
            // do the search
            var se = new SearchItemsEventArgs {
                Text = findComboBox.Text, 
                Type = (byte) typeComboBox.SelectedValue, 
                SearchDirection = searchDirection
            };

            FindRequestItem?.Invoke(this, se);
            
            // Only list sources read results back here; for execution sources the form only passes
            // the text and direction.
            if (_source == FindRequestItemSource.RequestList||
                _source == FindRequestItemSource.VariableList)
            {
                // The count is shown with group separators in the current culture; for example,
                // 1234 becomes 1,234 under en-US.
                foundItemsLabel.Text =
                    string.Format(FormStrings.foundItems, se.FoundCount.ToString("N0", CultureInfo.CurrentCulture));
                _foundIds = se.FoundIds;
                // A new result set restarts stepping, so the next step goes to index 0 and the
                // previous step to the last item.
                _selectedItemIndex = -1;

                iterateItemsToolStrip.Visible = se.FoundCount > 0;
            }

            // update stored search strings
            SettingsManager sm = new SettingsManager();
            // The searched text is recorded in the stored searches, the drop-down is rebuilt
            // without replacing the text, and the caret is moved back to the end.
            sm.AddRecentItem(findComboBox.Text, AppData.ApplicationSettings.RequestItemSearches, 30);

            if (Source == FindRequestItemSource.RequestList)
            {
                AppData.ApplicationSettings.RequestItemSearchType = (byte)typeComboBox.SelectedValue;
            } 

            FillSearchData(false);
            findComboBox.SelectionStart = findComboBox.Text.Length;
        }

        private void clearSearchButton_ButtonClickEvent(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(Messages.clearSearchConfirmation,
                "HttpMaster", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            // No is the default button, so pressing Enter at the prompt keeps the history.
            if (dr == DialogResult.No) return;

            AppData.ApplicationSettings.RequestItemSearches.Clear();
            FillSearchData(false);
            // Emptying the text fires TextChanged, which disables the find or stepping buttons.
            findComboBox.Text = string.Empty;
        }

        private void findButton_ButtonClickEvent(object sender, EventArgs e)
        {
            SearchForText(SearchDirectionEnum.Down);
        }

        /// <summary>
        /// Handles keys before the child controls see them: Escape closes, Enter searches (or steps
        /// for execution sources), and F3 and Shift+F3 step forward and back; anything else goes to
        /// the base form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool forRequestList = _source == FindRequestItemSource.RequestList ||
                                  _source == FindRequestItemSource.VariableList;

            bool forLogExecution = _source == FindRequestItemSource.ExecutionLog ||
                                   _source == FindRequestItemSource.ExecutionData;

            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            if (keyData == Keys.Enter)
            {
                if (findButton.Enabled && forRequestList)
                {
                    findButton_ButtonClickEvent(findButton, EventArgs.Empty);
                    return true;
                }

                if (selectNextButton.Enabled && forLogExecution)
                {
                    selectNextButton_ButtonClickEvent(selectNextButton, EventArgs.Empty);
                    return true;
                }
            }

            if (keyData == Keys.F3)
            {
                // For list sources, stepping needs a non-empty _foundIds, which also keeps the
                // step handlers from indexing a null or empty list.
                if ((forRequestList && _foundIds?.Count > 0) ||
                    (forLogExecution && selectNextButton.Enabled))
                {
                    selectNextButton_ButtonClickEvent(selectNextButton, EventArgs.Empty);
                    return true;
                }
            }

            if (keyData == (Keys.Shift | Keys.F3))
            {
                if ((forRequestList && _foundIds?.Count > 0) ||
                    (forLogExecution && selectPreviousButton.Enabled))
                {
                    selectPreviousButton_ButtonClickEvent(selectPreviousButton, EventArgs.Empty);
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void selectPreviousButton_ButtonClickEvent(object sender, EventArgs e)
        {
            if (_source == FindRequestItemSource.RequestList || _source == FindRequestItemSource.VariableList)
            {
                // Wraps backwards: with 3 results the index goes from -1 to 2, then to 1 and 0,
                // and back to 2.
                if (_selectedItemIndex == 0 || _selectedItemIndex == -1)
                {
                    _selectedItemIndex = _foundIds.Count - 1;
                }
                else
                {
                    _selectedItemIndex--;
                }
                SelectItem(false);
            }

            // Execution sources re-run the search upward instead of walking stored ids.
            if (_source == FindRequestItemSource.ExecutionLog || _source == FindRequestItemSource.ExecutionData)
            {
                SearchForText(SearchDirectionEnum.Up);
            }
        }

        private void selectNextButton_ButtonClickEvent(object sender, EventArgs e)
        {
            if (_source == FindRequestItemSource.RequestList || _source == FindRequestItemSource.VariableList)
            {
                // Wraps forwards: with 3 results the index goes from -1 to 0, then to 1 and 2, and
                // back to 0.
                if (_selectedItemIndex == _foundIds.Count - 1 || _selectedItemIndex == -1)
                {
                    _selectedItemIndex = 0;
                }
                else
                {
                    _selectedItemIndex++;
                }
                SelectItem(true);
            }

            if (_source == FindRequestItemSource.ExecutionLog || _source == FindRequestItemSource.ExecutionData)
            {
                SearchForText(SearchDirectionEnum.Down);
            }
        }

        /// <summary>
        /// Raises SelectRequestItem with the id at the current index; both step handlers set
        /// _selectedItemIndex within range before calling this.
        /// </summary>
        private void SelectItem(bool next)
        {
            string id = _foundIds[_selectedItemIndex];
            SelectRequestItem?.Invoke(this, id);
        }

        private System.ComponentModel.IContainer components;
        private ThemedComboBox findComboBox;
        /// <summary>
        /// Holds the find and clear buttons; it is hidden for execution sources, where
        /// iterateItemsToolStrip takes its place.
        /// </summary>
        private ThemedToolStrip executionDataToolStrip;
        private AppToolStripButton findButton;
        private AppToolStripButton clearSearchButton;
        private ToolStripLabel successImageLabel;
        private ThemedLabel foundItemsLabel;
        private ThemedComboBox typeComboBox;
        private ThemedToolStrip iterateItemsToolStrip;
        private AppToolStripButton selectPreviousButton;
        private AppToolStripButton selectNextButton;
        private ToolStripLabel toolStripLabel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The find button starts disabled until text is entered, the type
        /// selector only accepts listed values, and AcceptButton is cleared so that an Enter not
        /// handled by ProcessCmdKey triggers no form button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindRequestItemsForm));
            findComboBox = new ThemedComboBox();
            executionDataToolStrip = new ThemedToolStrip();
            findButton = new AppToolStripButton();
            clearSearchButton = new AppToolStripButton();
            successImageLabel = new ToolStripLabel();
            foundItemsLabel = new ThemedLabel();
            typeComboBox = new ThemedComboBox();
            iterateItemsToolStrip = new ThemedToolStrip();
            selectPreviousButton = new AppToolStripButton();
            selectNextButton = new AppToolStripButton();
            toolStripLabel1 = new ToolStripLabel();
            topPanel.SuspendLayout();
            bottomPanel2.SuspendLayout();
            middlePanel.SuspendLayout();
            controlGroupBox.SuspendLayout();
            executionDataToolStrip.SuspendLayout();
            iterateItemsToolStrip.SuspendLayout();
            SuspendLayout();

            okButton.Location = new Point(182, 0);
            okButton.Size = new Size(87, 29);
            cancelButton.Location = new Point(275, 0);
            cancelButton.Size = new Size(87, 29);
            topPanel.Size = new Size(374, 40);
            bottomPanel2.Location = new Point(0, 160);
            bottomPanel2.Size = new Size(374, 29);
            middlePanel.Size = new Size(374, 108);
            controlGroupBox.Controls.Add(iterateItemsToolStrip);
            controlGroupBox.Controls.Add(typeComboBox);
            controlGroupBox.Controls.Add(foundItemsLabel);
            controlGroupBox.Controls.Add(executionDataToolStrip);
            controlGroupBox.Controls.Add(findComboBox);
            controlGroupBox.Size = new Size(374, 108);
            bottomPanel1.Location = new Point(0, 148);
            bottomPanel1.Size = new Size(374, 12);
            bottomPanel3.Location = new Point(0, 189);
            bottomPanel3.Size = new Size(374, 12);
            buttonPanel2.Location = new Point(269, 0);
            buttonPanel1.Location = new Point(362, 0);
            headerLabel.Padding = new Padding(7, 0, 7, 0);
            headerLabel.Size = new Size(374, 40);
            headerLabel.TabIndex = 3;

            findComboBox.FormattingEnabled = true;
            findComboBox.Location = new Point(10, 20);
            findComboBox.Name = "findComboBox";
            findComboBox.Size = new Size(300, 23);
            findComboBox.TabIndex = 0;
            findComboBox.TextChanged += findComboBox_TextChanged;

            executionDataToolStrip.Dock = DockStyle.None;
            executionDataToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            executionDataToolStrip.Items.AddRange(new ToolStripItem[] { findButton, clearSearchButton, successImageLabel });
            executionDataToolStrip.Location = new Point(315, 20);
            executionDataToolStrip.Name = "executionDataToolStrip";
            executionDataToolStrip.Size = new Size(80, 25);
            executionDataToolStrip.TabIndex = 2;
            executionDataToolStrip.TabStop = true;
            executionDataToolStrip.Text = "toolStrip1";

            findButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            findButton.Enabled = false;
            findButton.Image = (Image)resources.GetObject("findButton.Image");
            findButton.ImageTransparentColor = Color.Magenta;
            findButton.Name = "findButton";
            findButton.Size = new Size(23, 22);
            findButton.ToolTipText = "Find and select items";
            findButton.ButtonClickEvent += findButton_ButtonClickEvent;

            clearSearchButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            clearSearchButton.Image = (Image)resources.GetObject("clearSearchButton.Image");
            clearSearchButton.ImageTransparentColor = Color.Magenta;
            clearSearchButton.Name = "clearSearchButton";
            clearSearchButton.Size = new Size(23, 22);
            clearSearchButton.ToolTipText = "Clear saved search texts";
            clearSearchButton.ButtonClickEvent += clearSearchButton_ButtonClickEvent;

            successImageLabel.Alignment = ToolStripItemAlignment.Right;
            successImageLabel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            successImageLabel.Name = "successImageLabel";
            successImageLabel.Size = new Size(0, 22);
            successImageLabel.Text = "successStatus";

            foundItemsLabel.Location = new Point(7, 80);
            foundItemsLabel.Margin = new Padding(4, 0, 4, 0);
            foundItemsLabel.Name = "foundItemsLabel";
            foundItemsLabel.Size = new Size(297, 20);
            foundItemsLabel.TabIndex = 3;
            foundItemsLabel.TextAlign = ContentAlignment.BottomLeft;

            typeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            typeComboBox.FormattingEnabled = true;
            typeComboBox.Location = new Point(10, 50);
            typeComboBox.Name = "typeComboBox";
            typeComboBox.Size = new Size(300, 23);
            typeComboBox.TabIndex = 1;

            iterateItemsToolStrip.Dock = DockStyle.None;
            iterateItemsToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            iterateItemsToolStrip.Items.AddRange(new ToolStripItem[] { selectPreviousButton, selectNextButton, toolStripLabel1 });
            iterateItemsToolStrip.Location = new Point(315, 80);
            iterateItemsToolStrip.Name = "iterateItemsToolStrip";
            iterateItemsToolStrip.Size = new Size(49, 25);
            iterateItemsToolStrip.TabIndex = 3;
            iterateItemsToolStrip.TabStop = true;
            iterateItemsToolStrip.Text = "toolStrip1";

            selectPreviousButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            selectPreviousButton.Image = (Image)resources.GetObject("selectPreviousButton.Image");
            selectPreviousButton.ImageTransparentColor = Color.Magenta;
            selectPreviousButton.Name = "selectPreviousButton";
            selectPreviousButton.Size = new Size(23, 22);
            selectPreviousButton.ToolTipText = "Select previous item (Shift+F3)";
            selectPreviousButton.ButtonClickEvent += selectPreviousButton_ButtonClickEvent;

            selectNextButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            selectNextButton.Image = (Image)resources.GetObject("selectNextButton.Image");
            selectNextButton.ImageTransparentColor = Color.Magenta;
            selectNextButton.Name = "selectNextButton";
            selectNextButton.Size = new Size(23, 22);
            selectNextButton.ToolTipText = "Select next item (F3)";
            selectNextButton.ButtonClickEvent += selectNextButton_ButtonClickEvent;

            toolStripLabel1.Alignment = ToolStripItemAlignment.Right;
            toolStripLabel1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new Size(0, 22);
            toolStripLabel1.Text = "successStatus";

            AcceptButton = null;
            AutoScaleDimensions = new SizeF(7F, 15F);
            ClientSize = new Size(374, 201);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "FindRequestItemsForm";
            Text = "Find Request Items";
            topPanel.ResumeLayout(false);
            bottomPanel2.ResumeLayout(false);
            middlePanel.ResumeLayout(false);
            controlGroupBox.ResumeLayout(false);
            controlGroupBox.PerformLayout();
            executionDataToolStrip.ResumeLayout(false);
            executionDataToolStrip.PerformLayout();
            iterateItemsToolStrip.ResumeLayout(false);
            iterateItemsToolStrip.PerformLayout();
            ResumeLayout(false);
        }
    }
}
