/*
 * Pairs a list of execution actions, docked left, with an edit panel that fills the rest, and
 * keeps no action data itself. Selecting an entry raises OnSelect with the entry's tag as id. The
 * owner can then fill the panel through the property setters. User edits in any panel field raise
 * OnDataChange with a snapshot of every field. Add, rename, clone, delete and reorder in the list
 * are forwarded as events, and the owner answers through the mutable event args. Type must be set
 * before Condition, because only the Type setter gives the condition combo its data source.
 */
namespace HttpMaster.Windows.Controls {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Dynamic;
    using System.Linq;
    using System.IO;
    using System.Windows.Forms;
    using HttpMaster.Windows.Components;
    using HttpMaster.Windows.Other;
    using HttpMaster.Global;
    using static HttpMaster.Global.GlobalValues;

    public class PrePostActionControl : ThemedUserControl
    {
        /// <summary>
        /// Carries the selected id plus all five field values, not just the field that changed, so
        /// a subscriber can overwrite the whole stored action.
        /// </summary>
        public event EventHandler<PrePostChangeEventArgs> OnDataChange;
        public event EventHandler<string> OnSelect;
        public event EventHandler<IdNameEventArgs> OnAdd;
        public event EventHandler<string> OnDelete;
        public event EventHandler<IdNameEventArgs> OnRename;
        public event EventHandler<IdNameEventArgs> OnClone;
        public event EventHandler<ReorderEventArgs> OnReorder;

        public PrePostActionControl()
        {
            this.InitializeComponent();
            // The panel stays hidden until the list reports a selection, which keeps the edit
            // handlers from reading SelectedItem when nothing is selected.
            this.containerPanel.Visible = false;

            this.actionListControl.HideShowUnusedButton = true;
            this.actionListControl.HideDeleteUnusedButton = true;
            this.actionListControl.HideShowUsage = true;
            this.actionListControl.HideShowInfoButton = true;
            this.actionListControl.ShowDownButton = true;
            this.actionListControl.ShowUpButton = true;

            this.actionListControl.TutorialUrl = "https://www.product-docs.example/docs/execution_actions";
            this.actionListControl.RemoveShortcuts();

            // The support combo is bound once to the full list. The condition combo is bound later
            // in the Type setter, because its choices depend on the action type.
            this.executionActionSupportComoboBox.DataSource = ExecutionActionSupportTypes.ToList();
            this.executionActionSupportComoboBox.ValueMember = "Id";
            this.executionActionSupportComoboBox.DisplayMember = "Name";
        }

        /// <summary>
        /// When the owner filled the list before the control loads, the first entry starts
        /// selected. An empty list leaves the panel hidden.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.actionListControl.Items.Count > 0) {
                this.actionListControl.SelectItem(0);
            }
        }

        /// <summary>
        /// Shared by both combo boxes and all three text boxes, as wired in InitializeComponent.
        /// The focus test lets only user edits through, so values written by the owner through the
        /// setters while another control has focus are not echoed back as changes.
        /// </summary>
        private void executionActionConditionComoboBox_SelectedValueChanged(object? sender, EventArgs e)
        {
            if (!(sender is Control { Focused: true })) {
                return;
            }

            // A selection is present here because the panel holding the edited field is only
            // visible while an item is selected.
            var id = this.actionListControl.SelectedItem.Tag.ToString();
            var eventArgs = new PrePostChangeEventArgs
            {
                Id = id,
                Path = this.FilePath,
                Arguments = this.Arguments,
                WorkingDirectory = this.WorkingDirectory,
                Condition = this.Condition,
                Support = this.Support
            };
            this.OnDataChange?.Invoke(sender, eventArgs);
        }

        private void browseExecutionFileButton_Click(object? sender, EventArgs e)
        {
            using var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = AllFilesDialogFilter;
            openFileDialog.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(AppData.ApplicationSettings.ItemPrePostActionFolder);
            if (openFileDialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            var filePath = openFileDialog.FileName;
            // Focusing the text box first makes the following Text assignment pass the focus test
            // in the shared change handler, so a browsed path is reported like a typed one.
            this.executionActionPathTextBox.Focus();
            this.executionActionPathTextBox.Text = filePath;
            // Remembers the chosen file's folder so the next file dialog opens there.
            AppData.ApplicationSettings.ItemPrePostActionFolder = Path.GetDirectoryName(openFileDialog.FileName);
        }

        private void browsePostExecutionWorkingDirectoryButton_Click(object? sender, EventArgs e)
        {
            using var folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK) {
                return;
            }
            var filePath = folderBrowserDialog.SelectedPath;
            // Focused for the same reason as the file path box, so the picked folder raises
            // OnDataChange.
            this.executionActionWorkingDirectoryTextBox.Focus();
            this.executionActionWorkingDirectoryTextBox.Text = filePath;
        }

        public GlobalValues.ExecutionActionTypeEnum Type
        {
            set
            {
                // HasFlag keeps a condition only if its ActionType contains every bit set in
                // value. So a value combining two flags lists only conditions marked for both.
                var filteredConditions = GlobalValues.ExecutionActionConditionTypes.Where(x => x.ActionType.HasFlag(value)).ToList();
                this.executionActionConditionComoboBox!.DataSource = filteredConditions;
                this.executionActionConditionComoboBox!.ValueMember = "Id";
                this.executionActionConditionComoboBox!.DisplayMember = "Name";
            }
        }

        public byte Condition
        {
            // SelectedValue is null when nothing is selected or no data source is bound, and 0 is
            // returned then. The cast unboxes, so the bound Id values must be boxed bytes.
            get => (byte)(this.executionActionConditionComoboBox.SelectedValue ?? (byte)0);
            set => this.executionActionConditionComoboBox.SelectedValue = value;
        }

        public byte Support
        {
            get => (byte)(this.executionActionSupportComoboBox!.SelectedValue ?? (byte)0);
            set => this.executionActionSupportComoboBox!.SelectedValue = value;
        }

        public string FilePath
        {
            get => this.executionActionPathTextBox!.Text;
            set => this.executionActionPathTextBox!.Text = value;
        }

        public string Arguments
        {
            get => this.executionActionArgumentsTextBox!.Text;
            set => this.executionActionArgumentsTextBox!.Text = value;
        }

        public string WorkingDirectory
        {
            get => this.executionActionWorkingDirectoryTextBox!.Text;
            set => this.executionActionWorkingDirectoryTextBox!.Text = value;
        }

        /// <summary>
        /// Must be paired with EndUpdateList around a batch of AddActionToList calls.
        /// </summary>
        public void BeginUpdateList()
        {
            this.actionListControl.BeginUpdate();
        }

        public void EndUpdateList()
        {
            this.actionListControl.EndUpdate();
        }

        public void AddActionToList(string tag, string text)
        {
            this.actionListControl.AddItem(tag, text, false);
        }

        private void actionListControl_SelectedIndexChangedList(object sender, EventArgs e)
        {
            // Panel visibility follows the selection. Clearing the selection hides it without
            // raising OnSelect.
            this.containerPanel.Visible = this.actionListControl.ItemsSelected;
            if (this.actionListControl.ItemsSelected) {
                this.OnSelect?.Invoke(this, this.actionListControl.SelectedItem.Tag.ToString());
            }
        }

        private void actionListControl_AddClick(object? sender, EventArgs e)
        {
            // The OnAdd subscriber is expected to fill in Id and Name. The control then appends
            // the entry with whatever values the args hold.
            var eventArgs = new IdNameEventArgs();
            this.OnAdd?.Invoke(this, eventArgs);
            this.actionListControl.AddItem(eventArgs.Id!, eventArgs.Name!, true);
        }

        private void actionListControl_AfterLabelEditList(object? sender, LabelEditEventArgs e)
        {
            // A cancelled or empty edit, or a label equal to the current text under a
            // culture-sensitive, case-sensitive comparison, raises no rename.
            if (string.IsNullOrEmpty(e.Label) || e.Label.Equals(this.actionListControl.Items[e.Item].Text,
                    StringComparison.CurrentCulture)) {
                return;
            }
            var id = this.actionListControl.SelectedItem.Tag.ToString();
            var name = e.Label;
            var eventArgs = new IdNameEventArgs { Id = id, Name = name };
            this.OnRename?.Invoke(this, eventArgs);
            // A subscriber rejects the new name by setting Name to null or whitespace, which
            // cancels the edit so the list keeps its old text.
            if (string.IsNullOrWhiteSpace(eventArgs.Name))
            {
                e.CancelEdit = true;
            }
        }

        private void actionListControl_CloneClick(object? sender, EventArgs e)
        {
            var id = this.actionListControl.SelectedItem.Tag.ToString();
            var eventArgs = new IdNameEventArgs { Id = id };
            this.OnClone?.Invoke(this, eventArgs);
            // The subscriber returns the copy's new Id and Name in the args. A blank Id means
            // nothing was cloned, so no entry is added.
            if (string.IsNullOrWhiteSpace(eventArgs.Id))
            {
                return;
            }
            this.actionListControl.AddItem(eventArgs.Id, eventArgs.Name, true);
        }

        private void actionListControl_DeleteClick(object? sender, EventArgs e)
        {
            var id = this.actionListControl.SelectedItem.Tag.ToString();
            // The id is read and reported before DeleteItem runs.
            this.OnDelete?.Invoke(this, id);
            this.actionListControl.DeleteItem();
        }

        private void actionListControl_ReorderItem(object? sender, ListViewReorderItemEventArgs e)
        {
            var id = this.actionListControl.SelectedItem.Tag.ToString();
            // Only reports the move with the list's start and end indices. The owner applies the
            // same reordering to its own data.
            var eventArgs = new ReorderEventArgs { Id = id, StartIndex = e.StartIndex, EndIndex = e.EndIndex };
            this.OnReorder?.Invoke(this, eventArgs);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PrePostActionControl));
            this.containerPanel = new HttpMaster.Windows.Components.ThemedPanel();
            this.themedLabel2 = new HttpMaster.Windows.Components.ThemedLabel();
            this.executionActionSupportComoboBox = new HttpMaster.Windows.Components.ThemedComboBox();
            this.browsePostExecutionWorkingDirectoryButton = new HttpMaster.Windows.Components.BrowseButton();
            this.browseExecutionFileButton = new HttpMaster.Windows.Components.BrowseButton();
            this.executionActionWorkingDirectoryTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            this.label12 = new HttpMaster.Windows.Components.ThemedLabel();
            this.executionActionArgumentsTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            this.label13 = new HttpMaster.Windows.Components.ThemedLabel();
            this.executionActionPathTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            this.label14 = new HttpMaster.Windows.Components.ThemedLabel();
            this.executionActionConditionComoboBox = new HttpMaster.Windows.Components.ThemedComboBox();
            this.label16 = new HttpMaster.Windows.Components.ThemedLabel();
            this.actionListControl = new ListValuesControl();
            this.containerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // containerPanel
            // 
            this.containerPanel.Controls.Add(this.themedLabel2);
            this.containerPanel.Controls.Add(this.executionActionSupportComoboBox);
            this.containerPanel.Controls.Add(this.browsePostExecutionWorkingDirectoryButton);
            this.containerPanel.Controls.Add(this.browseExecutionFileButton);
            this.containerPanel.Controls.Add(this.executionActionWorkingDirectoryTextBox);
            this.containerPanel.Controls.Add(this.label12);
            this.containerPanel.Controls.Add(this.executionActionArgumentsTextBox);
            this.containerPanel.Controls.Add(this.label13);
            this.containerPanel.Controls.Add(this.executionActionPathTextBox);
            this.containerPanel.Controls.Add(this.label14);
            this.containerPanel.Controls.Add(this.executionActionConditionComoboBox);
            this.containerPanel.Controls.Add(this.label16);
            this.containerPanel.Dock = DockStyle.Fill;
            this.containerPanel.Location = new System.Drawing.Point(200, 0);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.Size = new System.Drawing.Size(600, 125);
            this.containerPanel.TabIndex = 1;
            // 
            // themedLabel2
            // 
            this.themedLabel2.AutoSize = true;
            this.themedLabel2.Location = new System.Drawing.Point(15, 28);
            this.themedLabel2.Name = "themedLabel2";
            this.themedLabel2.Size = new System.Drawing.Size(70, 13);
            this.themedLabel2.TabIndex = 22;
            this.themedLabel2.Text = "Supported in:";
            // 
            // executionActionSupportComoboBox
            // 
            this.executionActionSupportComoboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.executionActionSupportComoboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.executionActionSupportComoboBox.FormattingEnabled = true;
            this.executionActionSupportComoboBox.Location = new System.Drawing.Point(330, 25);
            this.executionActionSupportComoboBox.Name = "executionActionSupportComoboBox";
            this.executionActionSupportComoboBox.Size = new System.Drawing.Size(265, 21);
            this.executionActionSupportComoboBox.TabIndex = 1;
            this.executionActionSupportComoboBox.SelectedValueChanged += new System.EventHandler(this.executionActionConditionComoboBox_SelectedValueChanged);
            // 
            // browsePostExecutionWorkingDirectoryButton
            // 
            this.browsePostExecutionWorkingDirectoryButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.browsePostExecutionWorkingDirectoryButton.BackColor = Color.Transparent;
            this.browsePostExecutionWorkingDirectoryButton.FlatAppearance.BorderSize = 0;
            this.browsePostExecutionWorkingDirectoryButton.FlatStyle = FlatStyle.Flat;
            this.browsePostExecutionWorkingDirectoryButton.Image = ((System.Drawing.Image)(resources.GetObject("browsePostExecutionWorkingDirectoryButton.Image")));
            this.browsePostExecutionWorkingDirectoryButton.Location = new System.Drawing.Point(572, 100);
            this.browsePostExecutionWorkingDirectoryButton.Name = "browsePostExecutionWorkingDirectoryButton";
            this.browsePostExecutionWorkingDirectoryButton.Size = new System.Drawing.Size(23, 21);
            this.browsePostExecutionWorkingDirectoryButton.TabIndex = 6;
            this.browsePostExecutionWorkingDirectoryButton.UseVisualStyleBackColor = false;
            this.browsePostExecutionWorkingDirectoryButton.Click += new System.EventHandler(this.browsePostExecutionWorkingDirectoryButton_Click);
            // 
            // browseExecutionFileButton
            // 
            this.browseExecutionFileButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.browseExecutionFileButton.BackColor = Color.Transparent;
            this.browseExecutionFileButton.FlatAppearance.BorderSize = 0;
            this.browseExecutionFileButton.FlatStyle = FlatStyle.Flat;
            this.browseExecutionFileButton.Image = ((System.Drawing.Image)(resources.GetObject("browseExecutionFileButton.Image")));
            this.browseExecutionFileButton.Location = new System.Drawing.Point(572, 50);
            this.browseExecutionFileButton.Name = "browseExecutionFileButton";
            this.browseExecutionFileButton.Size = new System.Drawing.Size(23, 21);
            this.browseExecutionFileButton.TabIndex = 3;
            this.browseExecutionFileButton.UseVisualStyleBackColor = false;
            this.browseExecutionFileButton.Click += new System.EventHandler(this.browseExecutionFileButton_Click);
            // 
            // executionActionWorkingDirectoryTextBox
            // 
            this.executionActionWorkingDirectoryTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.executionActionWorkingDirectoryTextBox.Location = new System.Drawing.Point(330, 100);
            this.executionActionWorkingDirectoryTextBox.Name = "executionActionWorkingDirectoryTextBox";
            this.executionActionWorkingDirectoryTextBox.Size = new System.Drawing.Size(237, 20);
            this.executionActionWorkingDirectoryTextBox.TabIndex = 5;
            this.executionActionWorkingDirectoryTextBox.TextChanged += new System.EventHandler(this.executionActionConditionComoboBox_SelectedValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 3);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 13);
            this.label12.TabIndex = 20;
            this.label12.Text = "Run:";
            // 
            // executionActionArgumentsTextBox
            // 
            this.executionActionArgumentsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.executionActionArgumentsTextBox.Location = new System.Drawing.Point(330, 75);
            this.executionActionArgumentsTextBox.Name = "executionActionArgumentsTextBox";
            this.executionActionArgumentsTextBox.Size = new System.Drawing.Size(265, 20);
            this.executionActionArgumentsTextBox.TabIndex = 4;
            this.executionActionArgumentsTextBox.TextChanged += new System.EventHandler(this.executionActionConditionComoboBox_SelectedValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 78);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(106, 13);
            this.label13.TabIndex = 17;
            this.label13.Text = "Arguments (optional):";
            // 
            // executionActionPathTextBox
            // 
            this.executionActionPathTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.executionActionPathTextBox.Location = new System.Drawing.Point(330, 50);
            this.executionActionPathTextBox.Name = "executionActionPathTextBox";
            this.executionActionPathTextBox.Size = new System.Drawing.Size(238, 20);
            this.executionActionPathTextBox.TabIndex = 2;
            this.executionActionPathTextBox.TextChanged += new System.EventHandler(this.executionActionConditionComoboBox_SelectedValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 53);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(263, 13);
            this.label14.TabIndex = 14;
            this.label14.Text = "File to execute (path can be relative to the project file):";
            // 
            // executionActionConditionComoboBox
            // 
            this.executionActionConditionComoboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.executionActionConditionComoboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.executionActionConditionComoboBox.FormattingEnabled = true;
            this.executionActionConditionComoboBox.Location = new System.Drawing.Point(330, 0);
            this.executionActionConditionComoboBox.Name = "executionActionConditionComoboBox";
            this.executionActionConditionComoboBox.Size = new System.Drawing.Size(265, 21);
            this.executionActionConditionComoboBox.TabIndex = 0;
            this.executionActionConditionComoboBox.SelectedValueChanged += new System.EventHandler(this.executionActionConditionComoboBox_SelectedValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(15, 103);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(296, 13);
            this.label16.TabIndex = 21;
            this.label16.Text = "Working directory (optional, can be relative to the project file):";
            // 
            // actionListControl
            // 
            this.actionListControl.Dock = DockStyle.Left;
            this.actionListControl.HelpId = "";
            this.actionListControl.Location = new System.Drawing.Point(0, 0);
            this.actionListControl.Name = "actionListControl";
            this.actionListControl.Size = new System.Drawing.Size(200, 125);
            this.actionListControl.TabIndex = 0;
            this.actionListControl.AfterLabelEditList += new EventHandler<LabelEditEventArgs>(this.actionListControl_AfterLabelEditList);
            this.actionListControl.SelectedIndexChangedList += new EventHandler<EventArgs>(this.actionListControl_SelectedIndexChangedList);
            this.actionListControl.AddClick += new EventHandler<EventArgs>(this.actionListControl_AddClick);
            this.actionListControl.CloneClick += new EventHandler<EventArgs>(this.actionListControl_CloneClick);
            this.actionListControl.DeleteClick += new EventHandler<EventArgs>(this.actionListControl_DeleteClick);
            this.actionListControl.ReorderItem += new EventHandler<ListViewReorderItemEventArgs>(this.actionListControl_ReorderItem);

            // 
            // PrePostActionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.containerPanel);
            this.Controls.Add(this.actionListControl);
            this.Name = "PrePostActionControl";
            this.Size = new System.Drawing.Size(800, 125);
            this.containerPanel.ResumeLayout(false);
            this.containerPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only when disposing is true, that is, on an explicit Dispose rather than
            // finalization, are the managed components released before the base class cleans up.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Created and laid out in InitializeComponent. The three text boxes and two combo boxes
        /// all feed the shared change handler.
        /// </summary>
        private ThemedPanel containerPanel;
        private ThemedLabel themedLabel2;
        private ThemedComboBox executionActionSupportComoboBox;
        private BrowseButton browsePostExecutionWorkingDirectoryButton;
        private BrowseButton browseExecutionFileButton;
        private ThemedTextBox executionActionWorkingDirectoryTextBox;
        private ThemedLabel label12;
        private ThemedTextBox executionActionArgumentsTextBox;
        private ThemedLabel label13;
        private ThemedTextBox executionActionPathTextBox;
        private ThemedLabel label14;
        private ThemedComboBox executionActionConditionComoboBox;
        private ThemedLabel label16;
        /// <summary>
        /// Docked left at 200 pixels wide beside the fill-docked panel. All list operations in this
        /// control go through it.
        /// </summary>
        private ListValuesControl actionListControl;
    }
}
