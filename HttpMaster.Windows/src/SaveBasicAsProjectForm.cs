/*
 * Collects the settings for turning basic request tabs into a new project. The caller sets
 * BasicRequestItems and ProjectName, then calls FillData, which adds one checked row per item and
 * uses the item text as both the tab label and the editable name. Editing the grid or the project
 * name re-runs IsDataOk to enable OK. OkClick gathers the checked rows, rejects blank or
 * case-insensitively repeated names, asks for a file path, and only then sets DialogResult to OK.
 */
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using static HttpMaster.Windows.Other.AppData;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    public partial class SaveBasicAsProjectForm : BaseModalForm
    {
        /// <summary>
        /// These indexes must match the column order given to Columns.AddRange: checkbox, tab
        /// label, then item name.
        /// </summary>
        private const int SelectedIndex = 0;
        private const int TabNameIndex = 1;
        private const int ItemNameIndex = 2;

        public SaveBasicAsProjectForm()
        {
            InitializeComponent();
            // Lets the user check or uncheck every row of the checkbox column at once.
            SelectAllGridColumnContextMenu menu = new SelectAllGridColumnContextMenu()
            {
                SelectAllText = FormStrings.includeAll,
                UnselectAllText = FormStrings.excludeAll,
                ColumnIndex = SelectedIndex,
                Grid = this.itemsGrid
            };
            this.itemsGrid.Columns[SelectedIndex].ContextMenuStrip = menu;
        }

        /// <summary>
        /// Write-only from outside and read only by FillData, so it must be set before FillData or
        /// the foreach throws on null.
        /// </summary>
        public List<string> BasicRequestItems
        {
            private get;
            set;
        }

        public string ProjectName
        {
            get;
            set;
        }

        public string ProjectDescription
        {
            get;
            set;
        }

        public string ProjectLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Keys are grid row indexes, which match positions in BasicRequestItems because rows are
        /// added in list order and users can't add or delete rows.
        /// </summary>
        public Dictionary<int, string> SelectedItems
        {
            get;
            private set;
        }

        public bool StoreSecureData
        {
            get;
            private set;
        }

        public void FillData()
        {
            this.projectNameTextBox.Text = ProjectName;

            foreach (string i in this.BasicRequestItems)
            {
                int rowIndex = this.itemsGrid.Rows.Add();
                this.itemsGrid.Rows[rowIndex].Cells[SelectedIndex].Value = true;
                this.itemsGrid.Rows[rowIndex].Cells[TabNameIndex].Value = i;
                this.itemsGrid.Rows[rowIndex].Cells[ItemNameIndex].Value = i;
            }

            // Applies the name column width right after filling, without waiting for a real
            // resize.
            this.itemsGrid_Resize(this, System.EventArgs.Empty);
        }

        protected override void OkClick()
        {
            this.SelectedItems = new Dictionary<int, string>();
            for (int i = 0; i < this.itemsGrid.Rows.Count; i++)
            {
                // A null cell value counts as unchecked.
                if ((bool)(this.itemsGrid.Rows[i].Cells[SelectedIndex].Value ?? false))
                {
                    // Example: with rows 0 and 2 checked, the keys are 0 and 2.
                    this.SelectedItems.Add(i, (this.itemsGrid.Rows[i].Cells[ItemNameIndex].Value ?? string.Empty).ToString().Trim());
                }
            }

            // Example: "Login" and "login " trim and lowercase to the same key, so the error shows
            // and the form stays open.
            if (this.SelectedItems.Values.Contains(string.Empty) || this.SelectedItems.Values.GroupBy(x => x.ToLower(CultureInfo.CurrentCulture)).Any(x => x.Count() > 1))
            {
                _ = MessageBox.Show(Messages.cannotCreateProjectFromBasic, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.ProjectName = this.projectNameTextBox.Text.Trim();
            this.ProjectDescription = this.projectDescriptionTextBox.Text.Trim();
            this.StoreSecureData = this.storeSecureDataCheckBox.Checked;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = Global.GlobalValues.ProjecFilestDialogFilter;
                dlg.InitialDirectory = Global.InputOutputUtils.GetOpenDialogFolder(ApplicationSettings.SaveFolder);
                dlg.FileName = this.ProjectName;
                // On cancel the form stays open, but ProjectName, ProjectDescription and
                // StoreSecureData already hold the new values.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                this.ProjectLocation = dlg.FileName;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void itemsGrid_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
        {
            // Committing at once makes a checkbox click raise CellValueChanged right away, not
            // only when the cell loses focus.
            itemsGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void itemsGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.okButton.Enabled = this.IsDataOk();
        }

        private void projectNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            this.okButton.Enabled = this.IsDataOk();
        }

        private bool IsDataOk()
        {
            // Names are not checked here; blank and repeated names are caught in OkClick.
            return !string.IsNullOrEmpty(this.projectNameTextBox.Text.Trim())
                    && this.itemsGrid.Rows.Cast<DataGridViewRow>().Any(x => (bool)(x.Cells[SelectedIndex].Value ?? false));
        }

        private void itemsGrid_Resize(object sender, System.EventArgs e)
        {
            AppProcedures.SetDataGridColumnWidth(this.itemsGrid, ItemNameIndex);
        }
    }
}
