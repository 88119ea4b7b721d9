/*
 * Reads an OpenAPI document through one SwaggerManager and lets the user check, rename and
 * configure the operations before they become request items. Read sends the form's options to the
 * manager, runs Parse and lists the result. Each row keeps the item Id in its Tag, so label edits
 * and check states can be written back to the manager's item. OK copies the edited project fields
 * and check states into the manager, has it validate, then updates the open project or creates a
 * new one. Only after that are the choices stored as defaults for the next import. Read must
 * succeed before OK can be pressed.
 */
using System.Globalization;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using static HttpMaster.Windows.Other.AppData;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Reads an OpenAPI (Swagger) document from a file, a URL or pasted text and turns the chosen
    /// operations into request items: a new project, an update of the open project, or the tabs of
    /// the request window. The engine's SwaggerManager does the reading and the building.
    /// </summary>
    public class ImportSwaggerForm : BaseModalForm
    {
        /// <summary>
        /// Holds the parsed project from Read until OK, so both handlers work on the same
        /// SwaggerProject.
        /// </summary>
        private readonly SwaggerManager _swaggerManager = new();
        /// <summary>
        /// Filled by the manager's SwaggerError event during Parse and cleared at the start of each
        /// Read.
        /// </summary>
        private readonly List<string> _parseErrors = [];

        public GlobalValues.SwaggerProjectActionEnum SwaggerProjectAction { get; set; }

        public string RequestEncoding { get; set; }

        /// <summary>
        /// The file or URL of the document; an update starts from the source the project was
        /// imported from.
        /// </summary>
        public string Source
        {
            // Trimmed, so a source with surrounding spaces is passed and stored without them.
            get => sourceComboBox.Text.Trim();
            // A null source empties the box instead of throwing.
            set => sourceComboBox.Text = value ?? string.Empty;
        }

        /// <summary>
        /// Stays null when the open project is updated; it is set only on a successful OK for other
        /// actions.
        /// </summary>
        public Project CreatedProject { get; private set; }

        public ImportSwaggerForm()
        {
            InitializeComponent();

            // A null recent-sources list leaves the drop-down empty.
            sourceComboBox.Items.AddRange((ApplicationSettings.SwaggerLocation ?? []).Cast<object>().ToArray());
            nameDataComboBox.Items.AddRange([FormStrings.swaggerSummary, FormStrings.swaggerId]);
            // A stored index outside the two names falls back to 0. For example, a stored 5
            // selects the summary.
            nameDataComboBox.SelectedIndex = ApplicationSettings.SwaggerNameData < 2 ? ApplicationSettings.SwaggerNameData : 0;
            descriptionDataComboBox.Items.AddRange([FormStrings.swaggerDescription, FormStrings.swaggerSummary, FormStrings.swaggerNone]);
            descriptionDataComboBox.SelectedIndex = ApplicationSettings.SwaggerDescriptionData < 3 ? ApplicationSettings.SwaggerDescriptionData : 0;
            sortComboBox.Items.AddRange(["Document order", FormStrings.swaggerId, FormStrings.name, FormStrings.url, FormStrings.method]);
            // Sort has five entries, so only 0 to 4 is accepted; anything else selects document
            // order.
            sortComboBox.SelectedIndex = ApplicationSettings.SwaggerSortType is >= 0 and < 5 ? ApplicationSettings.SwaggerSortType : 0;
            excludeExistingCheckBox.Checked = ApplicationSettings.SwaggerExcludeExisting;
            selectExistingCheckBox.Checked = ApplicationSettings.SwaggerSelectExisting;
            preventDuplicateOperationIdCheckBox.Checked = ApplicationSettings.SwaggerPreventDuplicateOperationId;
            locationButton.Image = Images.Icons.GetImageFromResourceIcon("browseFiles");

            // Each progress message replaces the status text while Parse runs.
            _swaggerManager.SwaggerProgress += (_, e) => statusLabel.Text = e.ProgressInfo;
            // Errors are kept as "OperationId: text" lines and shown after Parse.
            _swaggerManager.SwaggerError += (_, e) => _parseErrors.Add($"{e.OperationId}: {e.ErrorText}");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Existing items matter only when the open project is updated.
            excludeExistingCheckBox.Enabled = SwaggerProjectAction == GlobalValues.SwaggerProjectActionEnum.Update;
            selectExistingCheckBox.Enabled = SwaggerProjectAction == GlobalValues.SwaggerProjectActionEnum.Update;
        }

        private void locationButton_Click(object sender, EventArgs e)
        {
            using var form = new DataLocationForm
            {
                HeaderTitle = TextManager.GetFormHeaderTitle(Name),
                Text = Text,
                PickLocation = GlobalValues.PickLocationEnum.Swagger,
                DataLocation = Source
            };
            if (form.ShowDialog() == DialogResult.OK)
            {
                Source = form.DataLocation.Trim();
            }
        }

        /// <summary>
        /// Reads the document and lists its operations; OK is possible once something was read.
        /// </summary>
        private void parseButton_Click(object sender, EventArgs e)
        {
            // Clears the last read's errors, rows and OK state, so a failed read leaves nothing
            // that could be imported.
            _parseErrors.Clear();
            okButton.Enabled = false;
            itemsListView.Items.Clear();

            _swaggerManager.Source = Source;
            _swaggerManager.ManualData = manualDataTextBox.Text;
            // A proxy is passed only when the settings enable it; otherwise null.
            _swaggerManager.Proxy = ApplicationSettings.ProxyEnabled ? AppProcedures.CreateProxyObject() : null;
            _swaggerManager.Timeout = ApplicationSettings.DefaultTimeout;
            _swaggerManager.RequestEncoding = RequestEncoding;
            _swaggerManager.SaveCompact = ApplicationSettings.CompactNewProject;
            _swaggerManager.DefaultTimeout = ApplicationSettings.DefaultTimeout;
            // The open project is passed only for an update, so existing items can only be
            // detected then.
            _swaggerManager.CurrentProject = SwaggerProjectAction == GlobalValues.SwaggerProjectActionEnum.Update ? CurrentProject : null;
            _swaggerManager.SwaggerNameData = (byte)nameDataComboBox.SelectedIndex;
            _swaggerManager.SwaggerDescriptionData = (byte)descriptionDataComboBox.SelectedIndex;
            // A disabled box has no effect even if it is checked from the stored settings.
            _swaggerManager.SwaggerExcludeExisting = excludeExistingCheckBox.Enabled && excludeExistingCheckBox.Checked;
            _swaggerManager.SwaggerSelectExisting = selectExistingCheckBox.Enabled && selectExistingCheckBox.Checked;
            _swaggerManager.SwaggerPreventDuplicateOperationId = preventDuplicateOperationIdCheckBox.Checked;

            GlobalValues.SwaggerParseResultEnum result;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The selected index is passed as the sort type; index 0 is document order.
                result = _swaggerManager.Parse(sortComboBox.SelectedIndex);
            }
            catch (Exception exception)
            {
                statusLabel.Text = string.Empty;
                MessageBox.Show($"{Messages.swaggerParseError}{Environment.NewLine}{exception.Message}", "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            if (result != GlobalValues.SwaggerParseResultEnum.OK)
            {
                statusLabel.Text = string.Empty;
                // The collected operation errors are added below the general message; with no
                // errors only the general message is shown.
                var details = _parseErrors.Any() ? Environment.NewLine + string.Join(Environment.NewLine, _parseErrors) : string.Empty;
                MessageBox.Show(Messages.swaggerParseError + details, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var swaggerProject = _swaggerManager.SwaggerProject;
            projectNameTextBox.Text = swaggerProject.Name;
            projectDescriptionTextBox.Text = swaggerProject.Description;
            globalUrlTextBox.Text = swaggerProject.GlobalUrl;
            foreach (var item in swaggerProject.ProjectItems)
            {
                itemsListView.Items.Add(new ThemedListViewItem(item.Name)
                {
                    Tag = item.Id,
                    Checked = item.Include,
                    ForeColor = item.AlreadyExits ? ThemeProcedures.GetDisabledColor() : itemsListView.ForeColor,
                    SubItems = { item.Method, item.Url, item.OperationId ?? string.Empty }
                });
            }
            // For example, 12 operations with one error shows "{requestItems}: 12" followed by
            // that error line.
            statusLabel.Text = string.Format(CultureInfo.CurrentCulture, "{0}: {1}", FormStrings.requestItems, swaggerProject.ProjectItems.Count) + (_parseErrors.Any() ? Environment.NewLine + string.Join(Environment.NewLine, _parseErrors) : string.Empty);
            // A document with no operations gives an empty list and OK stays disabled.
            okButton.Enabled = swaggerProject.ProjectItems.Any();
        }

        private void itemsListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(e.Label))
            {
                // A blank name is rejected and the row keeps its old label.
                e.CancelEdit = true;
                return;
            }
            // The trimmed name goes to the manager's item; the list shows the label as typed.
            _swaggerManager.GetSwaggerProjectItem(itemsListView.Items[e.Item].Tag.ToString()).Name = e.Label.Trim();
        }

        protected override void OkClick()
        {
            var swaggerProject = _swaggerManager.SwaggerProject;
            // The edited fields and check states are written back before Validate, so validation
            // sees what the user sees.
            swaggerProject.Name = projectNameTextBox.Text.Trim();
            swaggerProject.Description = projectDescriptionTextBox.Text.Trim();
            swaggerProject.GlobalUrl = globalUrlTextBox.Text.Trim();
            foreach (ListViewItem listItem in itemsListView.Items)
            {
                _swaggerManager.GetSwaggerProjectItem(listItem.Tag.ToString()).Include = listItem.Checked;
            }

            // A null result means the data passed; otherwise the form stays open.
            var errorData = _swaggerManager.Validate();
            if (errorData != null)
            {
                MessageBox.Show(GetErrorMessage(errorData), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (SwaggerProjectAction == GlobalValues.SwaggerProjectActionEnum.Update)
            {
                _swaggerManager.UpdateProject();
            }
            else
            {
                CreatedProject = _swaggerManager.CreateProject();
            }

            // Settings are stored only after a successful update or create.
            RememberSettings();
            DialogResult = DialogResult.OK;
        }

        private static string GetErrorMessage(ErrorData errorData)
        {
            // Null when AdditionalData is not a string array; only MandatoryData,
            // ItemUrlIsNotValid and the fallback branch cope with that.
            var data = errorData.AdditionalData as string[];
            return errorData.ErrorValue switch
            {
                GlobalValues.ErrorValuesEnum.MandatoryData => string.Format(Messages.dataMissing, errorData.AdditionalData),
                GlobalValues.ErrorValuesEnum.DataMissingInItem => string.Format(Messages.dataMissing, string.Join(" - ", data)),
                GlobalValues.ErrorValuesEnum.ItemUrlIsNotValid => string.Format(Messages.dataMissing, $"{errorData.AdditionalData} - {FormStrings.url}"),
                GlobalValues.ErrorValuesEnum.OperationIdIsNotUnique => $"{Messages.nonUniqueOperationIds} ({data[0]})",
                GlobalValues.ErrorValuesEnum.ItemNameIsNotUnique => string.Format(Messages.nonUniqueNames, data[0].ToLowerInvariant(), data[1]),
                _ => $"{Messages.requestItemWithNameAlreadyExists} ({data?.FirstOrDefault()})"
            };
        }

        /// <summary>
        /// The choices made here are the defaults of the next import; a file or URL goes to the
        /// top of the recent sources.
        /// </summary>
        private void RememberSettings()
        {
            // Each check box is stored as checked even when it was disabled for this import.
            ApplicationSettings.SwaggerNameData = (byte)nameDataComboBox.SelectedIndex;
            ApplicationSettings.SwaggerDescriptionData = (byte)descriptionDataComboBox.SelectedIndex;
            ApplicationSettings.SwaggerSortType = sortComboBox.SelectedIndex;
            ApplicationSettings.SwaggerExcludeExisting = excludeExistingCheckBox.Checked;
            ApplicationSettings.SwaggerSelectExisting = selectExistingCheckBox.Checked;
            ApplicationSettings.SwaggerPreventDuplicateOperationId = preventDuplicateOperationIdCheckBox.Checked;

            // Pasted text has no source to remember, so the list changes only when the document
            // came from a file or URL.
            if (string.IsNullOrWhiteSpace(manualDataTextBox.Text) && !string.IsNullOrEmpty(Source))
            {
                ApplicationSettings.SwaggerLocation ??= [];
                // Removing case-insensitive matches first keeps one entry per source. For example,
                // ["b.json", "A.json"] with Source "a.json" becomes ["a.json", "b.json"].
                ApplicationSettings.SwaggerLocation.RemoveAll(x => string.Compare(x, Source, StringComparison.OrdinalIgnoreCase) == 0);
                ApplicationSettings.SwaggerLocation.Insert(0, Source);
            }
        }

        #region Windows Form Designer generated code
        private ThemedComboBox sourceComboBox;
        private BaseButton locationButton;
        private ThemedButton parseButton;
        private ThemedTextBox manualDataTextBox;
        private ThemedComboBox nameDataComboBox;
        private ThemedComboBox descriptionDataComboBox;
        private ThemedComboBox sortComboBox;
        private ThemedCheckBox excludeExistingCheckBox;
        private ThemedCheckBox selectExistingCheckBox;
        private ThemedCheckBox preventDuplicateOperationIdCheckBox;
        private ThemedTextBox projectNameTextBox;
        private ThemedTextBox projectDescriptionTextBox;
        private ThemedTextBox globalUrlTextBox;
        private ThemedListView itemsListView;
        private ThemedLabel statusLabel;

        /// <summary>
        /// Builds the controls in code, sets the sizes before the anchors and wires the three
        /// handlers: browse, read and rename.
        /// </summary>
        private void InitializeComponent()
        {
            bottomPanel2.SuspendLayout();
            middlePanel.SuspendLayout();
            controlGroupBox.SuspendLayout();
            SuspendLayout();
            // The size comes first, so the anchored fields below keep the places given them.
            ClientSize = new Size(951, 640);
            okButton.Size = new Size(87, 29);
            cancelButton.Size = new Size(87, 29);
            bottomPanel2.Height = 29;
            sourceComboBox = new ThemedComboBox { Location = new Point(170, 8), Size = new Size(610, 23), Name = "sourceComboBox" };
            locationButton = new BaseButton { Location = new Point(786, 8), Size = new Size(25, 23), Name = "locationButton" };
            parseButton = new ThemedButton { Location = new Point(817, 7), Size = new Size(110, 25), Text = "Read", Name = "parseButton" };
            manualDataTextBox = new ThemedTextBox { Location = new Point(170, 38), Size = new Size(757, 60), Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true, Name = "manualDataTextBox" };
            nameDataComboBox = new ThemedComboBox { Location = new Point(170, 106), Size = new Size(150, 23), DropDownStyle = ComboBoxStyle.DropDownList, Name = "nameDataComboBox" };
            descriptionDataComboBox = new ThemedComboBox { Location = new Point(450, 106), Size = new Size(150, 23), DropDownStyle = ComboBoxStyle.DropDownList, Name = "descriptionDataComboBox" };
            sortComboBox = new ThemedComboBox { Location = new Point(700, 106), Size = new Size(150, 23), DropDownStyle = ComboBoxStyle.DropDownList, Name = "sortComboBox" };
            excludeExistingCheckBox = new ThemedCheckBox { Location = new Point(170, 136), AutoSize = true, Text = "Exclude existing items", Name = "excludeExistingCheckBox" };
            selectExistingCheckBox = new ThemedCheckBox { Location = new Point(370, 136), AutoSize = true, Text = "Select existing items", Name = "selectExistingCheckBox" };
            preventDuplicateOperationIdCheckBox = new ThemedCheckBox { Location = new Point(570, 136), AutoSize = true, Text = "Operation IDs must be unique", Name = "preventDuplicateOperationIdCheckBox" };
            projectNameTextBox = new ThemedTextBox { Location = new Point(170, 168), Size = new Size(757, 23), Name = "projectNameTextBox" };
            projectDescriptionTextBox = new ThemedTextBox { Location = new Point(170, 197), Size = new Size(757, 23), Name = "projectDescriptionTextBox" };
            globalUrlTextBox = new ThemedTextBox { Location = new Point(170, 226), Size = new Size(757, 23), Name = "globalUrlTextBox" };
            itemsListView = new ThemedListView { Location = new Point(8, 258), Size = new Size(919, 230), View = View.Details, CheckBoxes = true, FullRowSelect = true, LabelEdit = true, HideSelection = false, Name = "itemsListView" };
            statusLabel = new ThemedLabel { Location = new Point(8, 494), Size = new Size(919, 40), Name = "statusLabel" };

            itemsListView.Columns.Add(new AppColumnHeader { Text = FormStrings.name, Width = 280 });
            itemsListView.Columns.Add(new AppColumnHeader { Text = FormStrings.method, Width = 80 });
            itemsListView.Columns.Add(new AppColumnHeader { Text = FormStrings.url, Width = 380 });
            itemsListView.Columns.Add(new AppColumnHeader { Text = FormStrings.swaggerId, Width = 160 });

            locationButton.Click += locationButton_Click;
            parseButton.Click += parseButton_Click;
            itemsListView.AfterLabelEdit += itemsListView_AfterLabelEdit;

            controlGroupBox.Controls.AddRange(
            [
                new ThemedLabel { Location = new Point(8, 11), AutoSize = true, Text = "Location (file or URL):" },
                new ThemedLabel { Location = new Point(8, 41), AutoSize = true, Text = FormStrings.enterOpenApiData + ":" },
                new ThemedLabel { Location = new Point(8, 109), AutoSize = true, Text = FormStrings.openApiSettings + ":" },
                new ThemedLabel { Location = new Point(330, 109), AutoSize = true, Text = FormStrings.swaggerDescription + ":" },
                new ThemedLabel { Location = new Point(610, 109), AutoSize = true, Text = "Sort:" },
                new ThemedLabel { Location = new Point(8, 171), AutoSize = true, Text = FormStrings.projectName + ":" },
                new ThemedLabel { Location = new Point(8, 200), AutoSize = true, Text = FormStrings.swaggerDescription + ":" },
                new ThemedLabel { Location = new Point(8, 229), AutoSize = true, Text = FormStrings.projectUrl + ":" },
                sourceComboBox, locationButton, parseButton, manualDataTextBox, nameDataComboBox, descriptionDataComboBox, sortComboBox,
                excludeExistingCheckBox, selectExistingCheckBox, preventDuplicateOperationIdCheckBox,
                projectNameTextBox, projectDescriptionTextBox, globalUrlTextBox, itemsListView, statusLabel
            ]);

            helpButton.Visible = true;
            MinimumSize = new Size(800, 500);
            MaximizeBox = true;
            FormBorderStyle = FormBorderStyle.Sizable;
            Name = nameof(ImportSwaggerForm);
            bottomPanel2.ResumeLayout();
            middlePanel.ResumeLayout();
            controlGroupBox.ResumeLayout();
            ResumeLayout();

            // Anchored once the panels have their size, so the fields keep their places.
            foreach (Control field in new Control[] { sourceComboBox, manualDataTextBox, projectNameTextBox, projectDescriptionTextBox, globalUrlTextBox })
            {
                field.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            }
            locationButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            parseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            itemsListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            statusLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }
        #endregion
    }
}
