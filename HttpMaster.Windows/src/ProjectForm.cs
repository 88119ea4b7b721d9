/*
 * Edits one project held by a ProjectManager through a tabbed modal dialog. The caller sets
 * ClonedProject (null starts a new project) and ProjectItems, then calls FillUiFromData before
 * showing the form. Load restores the stored tab and list selections and then clears _fillingUi,
 * so from then on handlers enable OK. Parameter, validation, chaining and certificate changes are
 * written into the project object as they happen, mostly by handlers that act only while their
 * control has focus. OkClick reads the remaining controls back, runs the project check, stamps or
 * updates the project, and lets the manager handle authentication and OAuth changes against the
 * snapshots taken during the fill.
 */
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using static HttpMaster.Windows.Other.AppData;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Controls;
using HttpMaster.Images;
using System.Globalization;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Project properties: general data, headers, parameters, validations, chainings,
    /// authentication and the advanced options with the client certificates. Parameters,
    /// validations, chainings and certificates are edited in place on the project the form holds;
    /// the other values are read back when OK is pressed.
    /// </summary>
    public partial class ProjectForm: BaseModalForm
    {
        // Set while the controls are filled from the project, so the change handlers that are
        // wired to those controls do not count the filling as a change.
        private bool _fillingUi = true;
        /// <summary>
        /// Set by the ClonedProject setter. It decides whether the create/change times are shown,
        /// whether the copy-from-execution buttons can be enabled, whether the name box gets focus
        /// at Load, and whether OK calls SetCommonProperties or UpdateAfterSave.
        /// </summary>
        private bool _isNewProject;

        #region constructor
        /// <summary>
        /// Only fills controls whose contents do not depend on the project; everything taken from
        /// the project is filled later by FillUiFromData, once ClonedProject has been set.
        /// </summary>
        public ProjectForm()
        {
            InitializeComponent();

            // The manager gets the application's default encoding, compact-save flag and timeout
            // here, before the ClonedProject setter can call CreateNewProject on it.
            _projectManager = new ProjectManager
            {
                DefaultEncoding = ApplicationSettings.DefaultEncoding,
                SaveCompact = ApplicationSettings.CompactNewProject,
                DefaultTimeout = ApplicationSettings.DefaultTimeout
            };

            headersGrid.InitializeGrid();
            // Under Mono adding the columns leaves an empty row before the row for new entries.
            headersGrid.Rows.Clear();
            // Both encoding lists are filled by the combo's own FillComboBox; FillUiFromData and
            // FillParameterPanel later set SelectedValue to an encoding string from the project or
            // parameter.
            requestEncodingComboBox.FillComboBox();
            parameterFileEncodingComboBox.FillComboBox();

            // These three lists bind to their type objects with Id as the value, so SelectedValue
            // is the id string that the change handlers compare with parameter.GenerationType,
            // validation.Type and the chaining type.
            FillComboBox(parameterGenerateTypeComboBox, GlobalValues.ParameterGenerationTypes, nameof(ParameterGenerationType.Id));
            FillComboBox(validationTypeComboBox, GlobalValues.ValidationTypes, nameof(ValidationType.Id));
            FillComboBox(chainingTypeComboBox, GlobalValues.ChainingTypes, nameof(ChainingType.Id));
            // For a KeyValuePair list the helper shows Value and uses the default value member
            // Key, so SelectedValue is the int key; choosing the random entry yields
            // (int)ParameterListBehaviors.Random, which is what parameter.ListBehavior is set to
            // and compared against.
            FillComboBox(parameterListBehaviorComboBox, new List<KeyValuePair<int, string>>
            {
                new((int)GlobalValues.ParameterListBehaviors.Sequential, FormStrings.listParameterBehaviorAllValues),
                new((int)GlobalValues.ParameterListBehaviors.Random, FormStrings.listParameterBehaviorRandomSingleValue)
            });
            // The keys are the FileOption constants, so SelectedValue is a boxed int that the
            // option handlers can cast straight to int and hand to ShowFileOptions and
            // SetFileExpression.
            FillComboBox(parameterExtractFileOptionsCombobBox, new List<KeyValuePair<int, string>>
            {
                new(FileOptionComplete, FormStrings.extractFileOptionComplete),
                new(FileOptionRegex, FormStrings.extractFileOptionRegex),
                new(FileOptionXpath, FormStrings.extractFileOptionQuery + " (XPath)"),
                new(FileOptionJsonPath, FormStrings.extractFileOptionQuery + " (JSONPath)")
            });
            // JSON offers four forms and XML only two; the keys are compared with validation.Form
            // in ShowValidationPanel, where only ValidateAgainstSchema shows the schema box.
            FillComboBox(jsonValidationFormComboBox, new List<KeyValuePair<int, string>>
            {
                new((int)GlobalValues.ExecutionConditionBodyIsRequiredForm.ValidateSyntax, FormStrings.jsonFormAny),
                new((int)GlobalValues.ExecutionConditionBodyIsRequiredForm.ObjectType, FormStrings.jsonFormObject),
                new((int)GlobalValues.ExecutionConditionBodyIsRequiredForm.ArrayType, FormStrings.jsonFormArray),
                new((int)GlobalValues.ExecutionConditionBodyIsRequiredForm.ValidateAgainstSchema, FormStrings.jsonFormSchema)
            });
            FillComboBox(xmlValidationFormComboBox, new List<KeyValuePair<int, string>>
            {
                new((int)GlobalValues.ExecutionConditionBodyIsRequiredForm.ValidateSyntax, FormStrings.xmlFormAny),
                new((int)GlobalValues.ExecutionConditionBodyIsRequiredForm.ValidateAgainstSchema, FormStrings.xmlFormSchema)
            });
            // The keys are booleans matched against project.MonitorData; FillDataFromUi reads back
            // `SelectedValue is true`, so a null selection is stored as false.
            FillComboBox(executionDataTypeComboBox, new List<KeyValuePair<bool, string>>
            {
                new(true, FormStrings.executionDataTypeStandard),
                new(false, FormStrings.executionDataTypePlain)
            });
            // Bound to plain name strings, so SelectedItem is a string; FillUiFromData selects by
            // name and RequiresCredentials looks the entry up by that name.
            credentialsComboBox.DataSource = GlobalValues.AuthenticationCredentials.Select(x => x.Name).ToList();
            httpProtocolVersionComboBox.DataSource = GlobalValues.HttpProtocols.Select(x => x.Name).ToList();

            // Each data type control is filled with the types its source allows; the random and
            // increasing panels have separate controls.
            parameterRandomDataTypeControl.FillDataTypes(GlobalValues.ParameterSourceTypeEnum.Random);
            parameterIncreasingValuesDataTypeControl.FillDataTypes(GlobalValues.ParameterSourceTypeEnum.Increment);

            // Each row shows the code as invariant text with its message, and Tag keeps the int
            // code that MoveStatusCodes casts back with (int)x.Tag.
            foreach (var httpCode in GlobalValues.HttpStatusCodes)
            {
                statusCodesListView.Items.Add(new ThemedListViewItem(httpCode.StatusCode.ToString(CultureInfo.InvariantCulture)) { SubItems = { httpCode.StatusMessage }, Tag = httpCode.StatusCode });
            }
            statusCodesMoveButton.Image = Icons.GetImageFromResourceIcon("next");
            statusCodesSuccessButton.Image = Icons.GetImageFromResourceIcon("ok");
            statusCodesErrorButton.Image = Icons.GetImageFromResourceIcon("error");

            // Each action button is tied to the box it inserts into; the schema format buttons
            // below only get a target box and no CreateActions call.
            ConnectActionButton(parameterManualValueActionButton, parameterManualValueTextBox);
            ConnectActionButton(listValuesActionButton, listValuesTextBox);
            ConnectActionButton(chainingRegexActionButton, chainingDataRegexTextbox);
            ConnectActionButton(jsonSchemaValidationActionButton, jsonSchemaValidationTextBox);
            ConnectActionButton(xmlSchemaValidationActionButton, xmlSchemaValidationTextBox);
            formatJsonSchemaButton.ActionTextBox = jsonSchemaValidationTextBox;
            formatXmlSchemaButton.ActionTextBox = xmlSchemaValidationTextBox;

            // Both validation option controls share the same caption; the size one is shown only
            // for the occurrence count type.
            validationTextOptionsControl.TextValueCaption = FormStrings.validationValue + ":";
            validationSizeOptionsControl.TextValueCaption = FormStrings.validationValue + ":";
        }
        #endregion

        #region public: properties and methods used by the main window
        /// <summary>
        /// Exposed so the main window can read the edited project and the manager's state after the
        /// dialog returns.
        /// </summary>
        public ProjectManager ProjectManager => _projectManager;

        /// <summary>
        /// While an execution runs, the edited project cannot replace the running one.
        /// </summary>
        public bool IsExecutionOpen { get; set; }

        /// <summary>
        /// The project the form edits. Null starts a new project.
        /// </summary>
        public Project ClonedProject
        {
            // After the setter got null this returns the project CreateNewProject made, not null.
            get => _projectManager.CurrentProject;
            set
            {
                // Must be set before FillUiFromData runs, because the fill reads _isNewProject for
                // the time label and the copy buttons.
                _isNewProject = value == null;
                if (_isNewProject)
                {
                    _projectManager.CreateNewProject();
                }
                else
                {
                    // The form edits this object directly: parameters, validations, chainings and
                    // certificates change on it as the user types, even if the dialog is later
                    // cancelled.
                    _projectManager.CurrentProject = value;
                }
            }
        }

        public List<ProjectItem> ProjectItems
        {
            // Write-only; the list is only handed to the manager.
            set => _projectManager.ProjectItems = value;
        }

        /// <summary>
        /// Fills every page from the project and takes the snapshots that the change flags of the
        /// project manager are computed against when OK is pressed.
        /// </summary>
        public void FillUiFromData()
        {
            // Stays true until ProjectForm_Load ends, so FillUiFromData must run before the form
            // is shown or its own control changes would enable OK.
            _fillingUi = true;
            var project = _projectManager.CurrentProject;

            // Missing authentication objects get defaults here so every line below can dereference
            // them; the execution data is built from the project's own data.
            project.AuthenticationData ??= new Authentication { AuthenticationCredentials = string.Empty };
            project.ExecutionAuthenticationData ??= DataProcedures.CreateExecutionAuthenticationFromProjectData(project);
            project.ExecutionOauthData ??= DataProcedures.CreateExecutionOauthFromProjectData(project);

            // Snapshot of the state before editing: FillDataFromUi later replaces
            // project.AuthenticationData with a new object, and the clone keeps the old values for
            // the change handling after OK.
            _projectManager.UseAuthenticationCurrent = project.UseAuthentication;
            _projectManager.AuthenticationDataCurrent = (Authentication)project.AuthenticationData.Clone();
            // Each snapshot keeps the id plus the fields a change is judged by (name, and for some
            // kinds value count, single value, value or file name). AddRange appends, so the
            // snapshots assume one fill per form instance.
            _projectManager.OriginalParameters.AddRange(project.DynamicParameters.Select(x => new ProjectManager.OriginalParameter { Id = x.Id, Name = x.Name, ValuesCount = x.ValuesCount, SingleValue = x.SingleValue }));
            _projectManager.OriginalValidations.AddRange(project.Validations.Select(x => new ProjectManager.OriginalValidation { Id = x.Id, Name = x.Name }));
            _projectManager.OriginalChainings.AddRange(project.Chainings.Select(x => new ProjectManager.OriginalChaining { Id = x.Id, Name = x.Name }));
            _projectManager.OriginalHeaders.AddRange(project.Headers.Select(x => new ProjectManager.OriginalHeader { Id = x.Id, Name = x.Name, Value = x.Value }));
            _projectManager.OriginalCertificates.AddRange(project.Certificates.Select(x => new ProjectManager.OriginalCertificate { Id = x.Id, Name = x.Name, Filename = x.Filename }));

            // General
            projectNameTextBox.Text = project.Name;
            projectDescriptionTextBox.Text = project.Description;
            // A new project shows no times; otherwise both are formatted by FormatTime, which
            // gives an empty string for a tick value of zero or below.
            createAndChangeTimeLabel.Text = _isNewProject ? string.Empty : $"{FormatTime(project.CreateDate)} / {FormatTime(project.ChangeDate)}";
            // FillGlobalList puts an empty first entry before the global values; a URL that is not
            // in the list selects the empty entry, so FillDataFromUi would then store an empty
            // URL.
            FillGlobalList(urlComboBox, project.GlobalUrlList, project.Url);
            FillGlobalList(queryStringComboBox, project.GlobalQueryStringList, project.QueryString);
            // Numbers are written in the current culture and parsed back with the same culture in
            // FillDataFromUi; a delay of 1.5 shows as "1,5" under a comma-decimal culture and
            // parses back to 1.5.
            requestTimeoutTextBox.Text = project.Timeout.ToString(CultureInfo.CurrentCulture);
            executionDelayTextBox.Text = project.ExecutionDelay.ToString(CultureInfo.CurrentCulture);
            firstExecutionDelayTextBox.Text = project.FirstExecutionDelay.ToString(CultureInfo.CurrentCulture);
            // A null encoding selects the empty value; SetRequestEncoding then returns early and
            // the action buttons keep the encoding they had.
            requestEncodingComboBox.SelectedValue = project.RequestEncoding ?? string.Empty;
            SetRequestEncoding(project.RequestEncoding);

            // Headers
            foreach (var header in project.Headers)
            {
                // Rows.Add returns the new row index; the row Tag keeps the header id so
                // FillDataFromUi reuses it instead of creating a new one.
                var rowIndex = headersGrid.Rows.Add(header.Name, header.Value);
                headersGrid.Rows[rowIndex].Tag = header.Id;
                // A header without a name gets a read-only value cell; this is set only while
                // filling.
                headersGrid.Rows[rowIndex].Cells[1].ReadOnly = string.IsNullOrWhiteSpace(header.Name);
            }

            // Dynamic data lists; the display values are the ones the user edits and the project
            // check reads back.
            foreach (var parameter in project.DynamicParameters)
            {
                // Display values are prepared before the entry is listed, because selecting an
                // entry fills the panels from these display fields.
                _projectManager.SetParameterDisplayValues(parameter);
                // False adds the entry without opening its name for editing, unlike
                // AddDynamicData.
                parametersControl.AddItem(parameter.Id, parameter.Name, false);
            }
            foreach (var validation in project.Validations)
            {
                _projectManager.SetValidationDisplayValues(validation);
                validationsControl.AddItem(validation.Id, validation.Name, false);
            }
            foreach (var chaining in project.Chainings)
            {
                // Chainings and certificates are listed as they are; they have no display values
                // to prepare.
                chainingsControl.AddItem(chaining.Id, chaining.Name, false);
            }
            foreach (var certificate in project.Certificates)
            {
                certificatesControl.AddItem(certificate.Id, certificate.Name, false);
            }

            // Authentication
            authenticationCheckBox.Checked = project.UseAuthentication;
            authenticationPanel.Visible = project.UseAuthentication;
            // The stored credentials name is matched ignoring case; an empty or unknown name falls
            // back to the first entry of the list.
            credentialsComboBox.SelectedItem = GlobalValues.AuthenticationCredentials.Select(x => x.Name).FirstOrDefault(x => string.Compare(x, project.AuthenticationData.AuthenticationCredentials, StringComparison.OrdinalIgnoreCase) == 0) ?? GlobalValues.AuthenticationCredentials[0].Name;
            // Only the first specified credentials are shown; whether any exist decides between
            // the saved and the prompt radio button.
            var specifiedCredentials = project.AuthenticationData.SpecifiedCredentials.FirstOrDefault();
            saveCredentialsRadioButton.Checked = specifiedCredentials != null;
            promptCredentialsRadioButton.Checked = specifiedCredentials == null;
            if (specifiedCredentials != null)
            {
                credentialsControl.AuthenticationUserName = specifiedCredentials.Username;
                // The password is stored encrypted; an empty one stays empty without a Decrypt
                // call, and FillDataFromUi encrypts the edited value again.
                credentialsControl.AuthenticationPassword = string.IsNullOrEmpty(specifiedCredentials.Password) ? string.Empty : EncryptionUtils.Decrypt(specifiedCredentials.Password);
                credentialsControl.AuthenticationDomain = specifiedCredentials.Domain;
            }
            // Runs after the combo and radio buttons are set, because both panels depend on them.
            ShowCredentialsPanels();

            authorizationCheckBox.Checked = project.AuthorizationDataEnabled;
            authorizationDataControl.Visible = project.AuthorizationDataEnabled;
            authorizationDataControl.AuthorizationUrl = project.AuthorizationUrl;
            authorizationDataControl.AuthorizationScope = project.AuthorizationScope;
            authorizationDataControl.AuthorizationRedirectUrl = project.AuthorizationRedirectUrl;
            authorizationDataControl.AuthorizationClientId = project.AuthorizationClientId;
            // Same rule as the password: empty stays empty, anything else is decrypted for editing
            // and encrypted again on OK.
            authorizationDataControl.AuthorizationClientSecret = string.IsNullOrEmpty(project.AuthorizationClientSecret) ? string.Empty : EncryptionUtils.Decrypt(project.AuthorizationClientSecret);
            authorizationDataControl.AuthorizationExchangeUrl = project.AuthorizationExchangeUrl;
            authorizationDataControl.AuthorizationClientAuthenticationMethod = project.AuthorizationClientAuthenticationMethod;
            authorizationDataControl.AuthorizationValidateState = project.AuthorizationValidateState;
            authorizationDataControl.AuthorizationUsePkce = project.AuthorizationUsePkce;
            // The data used for execution can only be copied when there is some.
            useCurrentAuthenticationButton.Enabled = !_isNewProject && project.ExecutionAuthenticationData.IsEnabled;
            useCurrentOauthButton.Enabled = !_isNewProject && project.ExecutionOauthData.IsEnabled;

            // Advanced
            httpProtocolVersionComboBox.SelectedItem = project.HttpProtocol;
            requestExactProtocolVersionCheckBox.Checked = project.ExactHttpProtocolVersion;
            // The bool matches the keys of the execution data list, standard for true and plain
            // for false.
            executionDataTypeComboBox.SelectedValue = project.MonitorData;
            encodeUrlCheckBox.Checked = project.EncodeUrl;
            encodeFormCheckBox.Checked = project.EncodeForm;
            responseRedirectionCheckBox.Checked = project.AllowRedirect;
            persistentConnectionCheckBox.Checked = project.KeepAlive;
            automaticDecompressionCheckBox.Checked = project.AutomaticDecompression;
        }
        #endregion

        #region protected: OK
        /// <summary>
        /// Order matters: the controls are read back before the check because the validator works
        /// on the project, and stamping happens only after the check passes. A failed check leaves
        /// the dialog open, but the values FillDataFromUi wrote stay in the project.
        /// </summary>
        protected override void OkClick()
        {
            // The same rule as for applying item changes: a running execution holds the project.
            if (IsExecutionOpen)
            {
                MessageBox.Show(Messages.executionPreventsApplyingChanges, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FillDataFromUi();

            // A false result returns without closing, so the user can correct the project and
            // press OK again.
            if (!new DataValidator().IsValidProject(_projectManager))
            {
                return;
            }

            if (_isNewProject)
            {
                // A new project gets its common properties with the current UTC ticks, which
                // FormatTime later reads back as UTC.
                _projectManager.SetCommonProperties(DateTime.UtcNow.Ticks);
            }
            else
            {
                _projectManager.UpdateAfterSave();
            }

            // Both run after the stamping and compare against the snapshots taken in
            // FillUiFromData.
            _projectManager.HandleAuthenticationChange();
            _projectManager.HandleOAuthChange();

            // Setting DialogResult closes the modal form with OK.
            DialogResult = DialogResult.OK;
        }
        #endregion

        #region private: general data
        private void ProjectForm_Load(object sender, EventArgs e)
        {
            // SelectedProjectTab is nullable; the pattern `is >= 0` rejects null, so a null,
            // negative or too large value (7 with 5 tabs) opens the first tab.
            projectTabControl.SelectedIndex = SelectedProjectTab is >= 0 && SelectedProjectTab < projectTabControl.TabCount ? SelectedProjectTab.Value : 0;

            // Each list selects the entry whose id was remembered last time, or its first entry
            // when that id is gone.
            SelectStoredItem(parametersControl, LastSelectedParameter);
            SelectStoredItem(validationsControl, LastSelectedValidation);
            SelectStoredItem(chainingsControl, LastSelectedChaining);
            SelectStoredItem(certificatesControl, LastSelectedCertificate);
            // A list on a page not shown yet raises no selection change under Mono, so the
            // definitions of the selected entries are shown here.
            parametersControl_SelectedIndexChangedList(parametersControl, EventArgs.Empty);
            validationsControl_SelectedIndexChangedList(validationsControl, EventArgs.Empty);
            chainingsControl_SelectedIndexChangedList(chainingsControl, EventArgs.Empty);
            certificatesControl_SelectedIndexChangedList(certificatesControl, EventArgs.Empty);

            // From here on, handlers that call projectNameTextBox_TextChanged enable OK.
            _fillingUi = false;

            if (_isNewProject)
            {
                projectNameTextBox.Focus();
            }
        }

        /// <summary>
        /// The shared change handler: any edit enables OK.
        /// </summary>
        private void projectNameTextBox_TextChanged(object sender, EventArgs e)
        {
            if (_fillingUi)
            {
                return;
            }

            okButton.Enabled = true;
        }

        private void projectTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab is remembered so the next project form opens on the same page.
            SelectedProjectTab = projectTabControl.SelectedIndex;
            // Under Mono a list has no selected items before its page is first shown, so the
            // definitions of the selected entries are shown when a page is, not only at Load.
            parametersControl_SelectedIndexChangedList(parametersControl, EventArgs.Empty);
            validationsControl_SelectedIndexChangedList(validationsControl, EventArgs.Empty);
            chainingsControl_SelectedIndexChangedList(chainingsControl, EventArgs.Empty);
            certificatesControl_SelectedIndexChangedList(certificatesControl, EventArgs.Empty);
        }

        private void requestEncodingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue may be null; SetRequestEncoding ignores null and empty values.
            SetRequestEncoding(requestEncodingComboBox.SelectedValue?.ToString());
            projectNameTextBox_TextChanged(sender, e);
        }

        private void urlListButton_Click(object sender, EventArgs e)
        {
            // The setter lambda stores the list the dialog returns back on the project, since
            // ManageGlobalList only sees the old list.
            ManageGlobalList(urlComboBox, _projectManager.CurrentProject.GlobalUrlList, list => _projectManager.CurrentProject.GlobalUrlList = list);
        }

        private void queryStringListButton_Click(object sender, EventArgs e)
        {
            ManageGlobalList(queryStringComboBox, _projectManager.CurrentProject.GlobalQueryStringList, list => _projectManager.CurrentProject.GlobalQueryStringList = list);
        }

        private void headersGrid_Resize(object sender, EventArgs e)
        {
            // Resizes column 1, the header value column, whenever the grid is resized.
            AppProcedures.SetDataGridColumnWidth(headersGrid, 1);
        }

        /// <summary>
        /// Reads back the values that are not edited in place.
        /// </summary>
        private void FillDataFromUi()
        {
            var project = _projectManager.CurrentProject;

            // Name and description are trimmed; the project check then sees the trimmed name.
            project.Name = projectNameTextBox.Text.Trim();
            project.Description = projectDescriptionTextBox.Text.Trim();
            // SelectedItem is null when nothing is chosen and the empty first entry gives an empty
            // string, so both store an empty URL.
            project.Url = urlComboBox.SelectedItem?.ToString() ?? string.Empty;
            project.QueryString = queryStringComboBox.SelectedItem?.ToString() ?? string.Empty;
            // Text that is no number gives a value outside the allowed range, which the project
            // check reports for that field.
            project.Timeout = int.TryParse(requestTimeoutTextBox.Text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out var timeout) ? timeout : -1;
            // The delays use NumberStyles.Number, which allows group separators, while the timeout
            // uses NumberStyles.Integer: under en-US "1,000" becomes a 1000 delay but a timeout of
            // -1.
            project.ExecutionDelay = double.TryParse(executionDelayTextBox.Text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out var executionDelay) ? executionDelay : -1;
            project.FirstExecutionDelay = double.TryParse(firstExecutionDelayTextBox.Text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out var firstExecutionDelay) ? firstExecutionDelay : -1;
            project.RequestEncoding = requestEncodingComboBox.SelectedValue?.ToString();

            // Headers are rebuilt from the grid on every OK, in grid order.
            project.Headers.Clear();
            foreach (DataGridViewRow row in headersGrid.Rows)
            {
                var name = row.Cells[0].Value?.ToString()?.Trim();
                // The row for new entries and rows without a name are skipped, so a value typed
                // without a name is dropped.
                if (row.IsNewRow || string.IsNullOrEmpty(name))
                {
                    continue;
                }
                // Existing rows keep their id from the Tag and new rows get a fresh one; the value
                // is not trimmed and a null value becomes empty.
                project.Headers.Add(new Header { Id = row.Tag?.ToString() ?? _projectManager.GetNewItemId(), Name = name, Value = row.Cells[1].Value?.ToString() ?? string.Empty });
            }

            project.UseAuthentication = authenticationCheckBox.Checked;
            // The authentication data is a new object each time, so credentials from before are
            // dropped unless they are added again below; with authentication off the credentials
            // name is empty.
            project.AuthenticationData = new Authentication { AuthenticationCredentials = project.UseAuthentication ? credentialsComboBox.SelectedItem?.ToString() : string.Empty };
            // Credentials are stored only when authentication is on, the chosen credentials
            // require them and saving is chosen; user name and domain are trimmed, the password is
            // kept as typed and encrypted.
            if (project.UseAuthentication && RequiresCredentials() && saveCredentialsRadioButton.Checked)
            {
                project.AuthenticationData.SpecifiedCredentials.Add(new Credentials
                {
                    Username = credentialsControl.AuthenticationUserName.Trim(),
                    Password = string.IsNullOrEmpty(credentialsControl.AuthenticationPassword) ? string.Empty : EncryptionUtils.Encrypt(credentialsControl.AuthenticationPassword),
                    Domain = credentialsControl.AuthenticationDomain.Trim()
                });
            }

            project.AuthorizationDataEnabled = authorizationCheckBox.Checked;
            project.AuthorizationUrl = authorizationDataControl.AuthorizationUrl.Trim();
            project.AuthorizationScope = authorizationDataControl.AuthorizationScope.Trim();
            project.AuthorizationRedirectUrl = authorizationDataControl.AuthorizationRedirectUrl.Trim();
            project.AuthorizationClientId = authorizationDataControl.AuthorizationClientId.Trim();
            // The client secret is encrypted unless empty; the other authorization strings are
            // trimmed.
            project.AuthorizationClientSecret = string.IsNullOrEmpty(authorizationDataControl.AuthorizationClientSecret) ? string.Empty : EncryptionUtils.Encrypt(authorizationDataControl.AuthorizationClientSecret);
            project.AuthorizationExchangeUrl = authorizationDataControl.AuthorizationExchangeUrl.Trim();
            project.AuthorizationClientAuthenticationMethod = authorizationDataControl.AuthorizationClientAuthenticationMethod;
            project.AuthorizationValidateState = authorizationDataControl.AuthorizationValidateState;
            project.AuthorizationUsePkce = authorizationDataControl.AuthorizationUsePkce;

            // A missing selection stores a null protocol.
            project.HttpProtocol = httpProtocolVersionComboBox.SelectedItem?.ToString();
            project.ExactHttpProtocolVersion = requestExactProtocolVersionCheckBox.Checked;
            project.MonitorData = executionDataTypeComboBox.SelectedValue is true;
            project.EncodeUrl = encodeUrlCheckBox.Checked;
            project.EncodeForm = encodeFormCheckBox.Checked;
            project.AllowRedirect = responseRedirectionCheckBox.Checked;
            project.KeepAlive = persistentConnectionCheckBox.Checked;
            project.AutomaticDecompression = automaticDecompressionCheckBox.Checked;
        }

        /// <summary>
        /// Shows the list dialog for one global list; cancelling changes nothing, and OK stores the
        /// new list through storeList, refills the combo and counts as a change.
        /// </summary>
        private void ManageGlobalList(ComboBox comboBox, List<string> values, Action<List<string>> storeList)
        {
            using var form = new ManageListDataForm
            {
                HeaderTitle = TextManager.GetFormHeaderTitle(nameof(ManageListDataForm)),
                Text = FormStrings.manageGlobalUrlList,
                ListValues = values,
                RequestEncoding = requestEncodingComboBox.SelectedValue?.ToString()
            };
            // The dialog is filled before it is shown.
            form.FillData();
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            storeList(form.ListValues);
            // The previous selection is kept if it is still in the new list; otherwise the empty
            // entry is selected.
            FillGlobalList(comboBox, form.ListValues, comboBox.SelectedItem?.ToString());
            projectNameTextBox_TextChanged(comboBox, EventArgs.Empty);
        }

        /// <summary>
        /// The first entry is empty, for a project without that global value.
        /// </summary>
        private static void FillGlobalList(ComboBox comboBox, List<string> values, string selectedValue)
        {
            // Rebuilds the items each time, so repeated calls do not duplicate entries.
            comboBox.Items.Clear();
            comboBox.Items.Add(string.Empty);
            // A null list is treated as empty, which leaves only the empty entry.
            foreach (var value in values ?? [])
            {
                comboBox.Items.Add(value);
            }
            // With values ["a","b"] and selectedValue "b", the items are "", "a", "b" and "b" is
            // selected; with "c" the empty entry is selected.
            comboBox.SelectedItem = !string.IsNullOrEmpty(selectedValue) && comboBox.Items.Contains(selectedValue) ? selectedValue : string.Empty;
        }

        /// <summary>
        /// Passes the project's request encoding to the action buttons and option controls that
        /// insert text; a null or empty encoding leaves them unchanged.
        /// </summary>
        private void SetRequestEncoding(string requestEncoding)
        {
            if (string.IsNullOrEmpty(requestEncoding))
            {
                return;
            }
            parameterManualValueActionButton.RequestEncoding = requestEncoding;
            listValuesActionButton.RequestEncoding = requestEncoding;
            chainingRegexActionButton.RequestEncoding = requestEncoding;
            validationTextOptionsControl.RequestEncoding = requestEncoding;
            validationSizeOptionsControl.RequestEncoding = requestEncoding;
        }
        #endregion

        #region private: dynamic data lists
        /// <summary>
        /// Each list's button and edit events map onto one shared method with the list's data type.
        /// </summary>
        private void parametersControl_AddClick(object sender, EventArgs e) => AddDynamicData(GlobalValues.DynamicDataTypeEnum.Parameter);
        private void validationsControl_AddClick(object sender, EventArgs e) => AddDynamicData(GlobalValues.DynamicDataTypeEnum.Validation);
        private void chainingsControl_AddClick(object sender, EventArgs e) => AddDynamicData(GlobalValues.DynamicDataTypeEnum.Chaining);

        private void parametersControl_AfterLabelEditList(object sender, LabelEditEventArgs e) => AfterLabelEdit(GlobalValues.DynamicDataTypeEnum.Parameter, e);
        private void validationsControl_AfterLabelEditList(object sender, LabelEditEventArgs e) => AfterLabelEdit(GlobalValues.DynamicDataTypeEnum.Validation, e);
        private void chainingsControl_AfterLabelEditList(object sender, LabelEditEventArgs e) => AfterLabelEdit(GlobalValues.DynamicDataTypeEnum.Chaining, e);

        private void parametersControl_CloneClick(object sender, EventArgs e) => CloneDynamicData(GlobalValues.DynamicDataTypeEnum.Parameter);
        private void validationsControl_CloneClick(object sender, EventArgs e) => CloneDynamicData(GlobalValues.DynamicDataTypeEnum.Validation);
        private void chainingsControl_CloneClick(object sender, EventArgs e) => CloneDynamicData(GlobalValues.DynamicDataTypeEnum.Chaining);

        private void parametersControl_DeleteClick(object sender, EventArgs e) => DeleteDynamicData(GlobalValues.DynamicDataTypeEnum.Parameter);
        private void validationsControl_DeleteClick(object sender, EventArgs e) => DeleteDynamicData(GlobalValues.DynamicDataTypeEnum.Validation);
        private void chainingsControl_DeleteClick(object sender, EventArgs e) => DeleteDynamicData(GlobalValues.DynamicDataTypeEnum.Chaining);

        private void parametersControl_ShowUsageClick(object sender, EventArgs e) => ShowDynamicDataUsage(GlobalValues.DynamicDataTypeEnum.Parameter);
        private void validationsControl_ShowUsageClick(object sender, EventArgs e) => ShowDynamicDataUsage(GlobalValues.DynamicDataTypeEnum.Validation);
        private void chainingsControl_ShowUsageClick(object sender, EventArgs e) => ShowDynamicDataUsage(GlobalValues.DynamicDataTypeEnum.Chaining);

        private void parametersControl_ShowUnusedClick(object sender, EventArgs e) => HandleUnusedDynamicData(GlobalValues.DynamicDataTypeEnum.Parameter, false);
        private void validationsControl_ShowUnusedClick(object sender, EventArgs e) => HandleUnusedDynamicData(GlobalValues.DynamicDataTypeEnum.Validation, false);
        private void chainingsControl_ShowUnusedClick(object sender, EventArgs e) => HandleUnusedDynamicData(GlobalValues.DynamicDataTypeEnum.Chaining, false);

        private void parametersControl_DeleteUnusedClick(object sender, EventArgs e) => HandleUnusedDynamicData(GlobalValues.DynamicDataTypeEnum.Parameter, true);
        private void validationsControl_DeleteUnusedClick(object sender, EventArgs e) => HandleUnusedDynamicData(GlobalValues.DynamicDataTypeEnum.Validation, true);
        private void chainingsControl_DeleteUnusedClick(object sender, EventArgs e) => HandleUnusedDynamicData(GlobalValues.DynamicDataTypeEnum.Chaining, true);

        /// <summary>
        /// The id is taken first and passed to the manager, which adds the default entry to the
        /// project; the default branch covers certificates.
        /// </summary>
        private void AddDynamicData(GlobalValues.DynamicDataTypeEnum dynamicDataType)
        {
            var id = _projectManager.GetNewItemId();
            var listControl = GetListControl(dynamicDataType);
            string name;

            switch (dynamicDataType)
            {
                case GlobalValues.DynamicDataTypeEnum.Parameter:
                    // The default name is built from a kind prefix and the data type.
                    name = _projectManager.GetNewDynamicDataDefaultName("parameter", dynamicDataType);
                    _projectManager.AddDefaultParameter(id, name);
                    break;
                case GlobalValues.DynamicDataTypeEnum.Validation:
                    name = _projectManager.GetNewDynamicDataDefaultName("validation", dynamicDataType);
                    _projectManager.AddDefaultValidation(id, name);
                    break;
                case GlobalValues.DynamicDataTypeEnum.Chaining:
                    name = _projectManager.GetNewDynamicDataDefaultName("chaining", dynamicDataType);
                    _projectManager.AddDefaultChaining(id, name);
                    break;
                default:
                    name = _projectManager.GetNewDynamicDataDefaultName("certificate", dynamicDataType);
                    _projectManager.AddDefaultCertificate(id, name);
                    break;
            }

            // The new entry is appended and its name opened for editing; the list control then
            // selects it.
            listControl.AddItem(id, name, true);
            // Adding counts as a change.
            projectNameTextBox_TextChanged(listControl, EventArgs.Empty);
        }

        /// <summary>
        /// A name must be a word (letters, digits, underline) and unique within its kind;
        /// otherwise the edit is cancelled and the old name stays.
        /// </summary>
        private void AfterLabelEdit(GlobalValues.DynamicDataTypeEnum dynamicDataType, LabelEditEventArgs e)
        {
            var listControl = GetListControl(dynamicDataType);

            // A cancelled edit, a null label or an unchanged text (compared case-sensitively)
            // needs no checks and keeps the current name.
            if (e.CancelEdit || e.Label == null || e.Label.Equals(listControl.Items[e.Item].Text, StringComparison.CurrentCulture))
            {
                return;
            }

            // The name is trimmed before it is checked and stored.
            var newName = e.Label.Trim();
            // Certificate names are checked by their own method; the other kinds by data type.
            var inUse = dynamicDataType == GlobalValues.DynamicDataTypeEnum.Certificate
                ? _projectManager.IsDataCertificateNameInUse(newName)
                : _projectManager.IsDynamicDataNameInUse(newName, dynamicDataType);
            // A rename that only changes the case of the same entry is allowed.
            if (inUse && string.Compare(newName, listControl.Items[e.Item].Text, StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                inUse = false;
            }

            // Validity is checked before uniqueness, so a name that is both invalid and in use
            // reports only the invalid name.
            if (!_projectManager.IsDynamicDataNameValid(newName))
            {
                e.CancelEdit = true;
                MessageBox.Show(string.Format(Messages.invalidName, newName), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (inUse)
            {
                e.CancelEdit = true;
                // The message names the kind through GetDynamicDataCaption.
                MessageBox.Show(string.Format(Messages.itemAlreadyExists, GetDynamicDataCaption(dynamicDataType), FormStrings.name.ToLowerInvariant()), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The row Tag holds the id; the rename goes into the project object at once.
            var id = listControl.Items[e.Item].Tag.ToString();
            switch (dynamicDataType)
            {
                case GlobalValues.DynamicDataTypeEnum.Parameter:
                    GetParameter(id).Name = newName;
                    break;
                case GlobalValues.DynamicDataTypeEnum.Validation:
                    GetValidation(id).Name = newName;
                    break;
                case GlobalValues.DynamicDataTypeEnum.Chaining:
                    GetChaining(id).Name = newName;
                    break;
                default:
                    GetCertificate(id).Name = newName;
                    break;
            }

            projectNameTextBox_TextChanged(listControl, EventArgs.Empty);
        }

        /// <summary>
        /// Works on the selected entry of the list; the default branch covers chainings, so
        /// certificates are not cloned here.
        /// </summary>
        private void CloneDynamicData(GlobalValues.DynamicDataTypeEnum dynamicDataType)
        {
            var listControl = GetListControl(dynamicDataType);
            var project = _projectManager.CurrentProject;
            var id = listControl.SelectedItem.Tag.ToString();
            DynamicData clone;

            switch (dynamicDataType)
            {
                case GlobalValues.DynamicDataTypeEnum.Parameter:
                    // The names already used by that kind are passed along with the source entry.
                    clone = _projectManager.CloneDynamicData(GetParameter(id), project.DynamicParameters.Select(x => x.Name).ToList(), dynamicDataType);
                    // The clone is cast to its concrete type and appended to the project's list
                    // before it is listed.
                    project.DynamicParameters.Add((DynamicParameter)clone);
                    break;
                case GlobalValues.DynamicDataTypeEnum.Validation:
                    clone = _projectManager.CloneDynamicData(GetValidation(id), project.Validations.Select(x => x.Name).ToList(), dynamicDataType);
                    project.Validations.Add((Validation)clone);
                    break;
                default:
                    clone = _projectManager.CloneDynamicData(GetChaining(id), project.Chainings.Select(x => x.Name).ToList(), dynamicDataType);
                    project.Chainings.Add((Chaining)clone);
                    break;
            }

            // True opens the clone's name for editing, as for a new entry.
            listControl.AddItem(clone.Id, clone.Name, true);
            projectNameTextBox_TextChanged(listControl, EventArgs.Empty);
        }

        /// <summary>
        /// An entry that an item still uses is kept; the first such item is named.
        /// </summary>
        private void DeleteDynamicData(GlobalValues.DynamicDataTypeEnum dynamicDataType)
        {
            var listControl = GetListControl(dynamicDataType);
            // The list gets focus before the selected entry is read.
            listControl.FocusList();
            var id = listControl.SelectedItem.Tag.ToString();

            // Returns the name of an item that uses the entry, or an empty string when none does.
            var usingItem = _projectManager.IsDynamicDataStillUsed(dynamicDataType, id);
            if (!string.IsNullOrEmpty(usingItem))
            {
                MessageBox.Show($"{Messages.deletedEntityStillUsed} ({usingItem})", "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DeleteDynamicDataEntry(dynamicDataType, id, listControl);
            projectNameTextBox_TextChanged(listControl, EventArgs.Empty);
        }

        /// <summary>
        /// The manager removes the entry from the project and DeleteItem removes the list's
        /// selected row, so the row with this id must be the selected one; the default branch
        /// covers chainings.
        /// </summary>
        private void DeleteDynamicDataEntry(GlobalValues.DynamicDataTypeEnum dynamicDataType, string id, ListValuesControl listControl)
        {
            switch (dynamicDataType)
            {
                case GlobalValues.DynamicDataTypeEnum.Parameter:
                    _projectManager.DeleteParameter(id);
                    break;
                case GlobalValues.DynamicDataTypeEnum.Validation:
                    _projectManager.DeleteValidation(id);
                    break;
                default:
                    _projectManager.DeleteChaining(id);
                    break;
            }
            listControl.DeleteItem();
        }

        /// <summary>
        /// Shows a modal list of the items that use the selected entry; nothing is changed.
        /// </summary>
        private void ShowDynamicDataUsage(GlobalValues.DynamicDataTypeEnum dynamicDataType)
        {
            var listControl = GetListControl(dynamicDataType);
            using var form = new DynamicUsageInfoForm
            {
                Text = TextManager.GetFormHeaderTitle("DynamicDataUsageForm"),
                RequestItems = _projectManager.GetDynamicDataUsage(dynamicDataType, listControl.SelectedItem.Tag.ToString())
            };
            form.FillData();
            form.ShowDialog();
        }

        /// <summary>
        /// Shows the entries no item uses in the disabled colour, or deletes them.
        /// </summary>
        private void HandleUnusedDynamicData(GlobalValues.DynamicDataTypeEnum dynamicDataType, bool delete)
        {
            // Every entry is checked with IsDynamicDataStillUsed; in show mode used entries get
            // the normal colour back and unused ones the disabled colour.
            var listControl = GetListControl(dynamicDataType);
            var foreColor = ThemeProcedures.GetForeColor();
            var disabledColor = ThemeProcedures.GetDisabledColor();
            var deleted = false;

            try
            {
                // Drawing is suspended for the loop; EndUpdate in finally resumes it even if a
                // delete throws.
                listControl.BeginUpdate();
                // The items are copied to a list first, because deleting rows changes Items while
                // the loop runs.
                foreach (var item in listControl.Items.Cast<ThemedListViewItem>().ToList())
                {
                    var id = item.Tag.ToString();
                    var isUsed = !string.IsNullOrEmpty(_projectManager.IsDynamicDataStillUsed(dynamicDataType, id));
                    if (!delete)
                    {
                        item.ForeColor = isUsed ? foreColor : disabledColor;
                        continue;
                    }
                    if (isUsed)
                    {
                        continue;
                    }
                    // DeleteItem takes no id, so the row is selected first.
                    item.Selected = true;
                    DeleteDynamicDataEntry(dynamicDataType, id, listControl);
                    deleted = true;
                }
            }
            finally
            {
                listControl.EndUpdate();
            }

            // Only an actual delete counts as a change; show mode never enables OK.
            if (deleted)
            {
                projectNameTextBox_TextChanged(listControl, EventArgs.Empty);
            }
        }

        private ListValuesControl GetListControl(GlobalValues.DynamicDataTypeEnum dynamicDataType)
        {
            // Any value other than the three named kinds maps to the certificates list.
            return dynamicDataType switch
            {
                GlobalValues.DynamicDataTypeEnum.Parameter => parametersControl,
                GlobalValues.DynamicDataTypeEnum.Validation => validationsControl,
                GlobalValues.DynamicDataTypeEnum.Chaining => chainingsControl,
                _ => certificatesControl
            };
        }

        private static string GetDynamicDataCaption(GlobalValues.DynamicDataTypeEnum dynamicDataType)
        {
            // Any value other than the three named kinds gets the certificate caption.
            return dynamicDataType switch
            {
                GlobalValues.DynamicDataTypeEnum.Parameter => ValidateStrings.dynamicParameter,
                GlobalValues.DynamicDataTypeEnum.Validation => ValidateStrings.validation,
                GlobalValues.DynamicDataTypeEnum.Chaining => ValidateStrings.chaining,
                _ => FormStrings.certificate
            };
        }

        /// <summary>
        /// An empty list is left as it is. Ids are compared ignoring case; with ids ["a","b"], a
        /// stored "B" selects index 1 and an unknown or null id selects index 0.
        /// </summary>
        private static void SelectStoredItem(ListValuesControl listControl, string storedId)
        {
            if (listControl.Items.Count == 0)
            {
                return;
            }
            var index = listControl.Items.Cast<ListViewItem>().ToList().FindIndex(x => string.Compare(x.Tag.ToString(), storedId, StringComparison.OrdinalIgnoreCase) == 0);
            listControl.SelectItem(index < 0 ? 0 : index);
            listControl.EnsureItemVisible(index < 0 ? 0 : index);
        }

        /// <summary>
        /// Each lookup uses First and compares ids ignoring case, so an id that is not in the
        /// project throws InvalidOperationException.
        /// </summary>
        private DynamicParameter GetParameter(string id) => _projectManager.CurrentProject.DynamicParameters.First(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0);
        private Validation GetValidation(string id) => _projectManager.CurrentProject.Validations.First(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0);
        private Chaining GetChaining(string id) => _projectManager.CurrentProject.Chainings.First(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0);
        private Certificate GetCertificate(string id) => _projectManager.CurrentProject.Certificates.First(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0);

        /// <summary>
        /// These need a selected entry; the definition panels they serve are hidden while nothing
        /// is selected.
        /// </summary>
        private DynamicParameter GetSelectedParameter() => GetParameter(parametersControl.SelectedItem.Tag.ToString());
        private Validation GetSelectedValidation() => GetValidation(validationsControl.SelectedItem.Tag.ToString());
        private Chaining GetSelectedChaining() => GetChaining(chainingsControl.SelectedItem.Tag.ToString());
        private Certificate GetSelectedCertificate() => GetCertificate(certificatesControl.SelectedItem.Tag.ToString());
        #endregion

        #region private: parameters
        /// <summary>
        /// Keys of the file option combo and the values that ShowFileOptions and SetFileExpression
        /// branch on.
        /// </summary>
        private const int FileOptionComplete = 0;
        private const int FileOptionRegex = 1;
        private const int FileOptionXpath = 2;
        private const int FileOptionJsonPath = 3;

        private void parametersControl_SelectedIndexChangedList(object sender, EventArgs e)
        {
            // With nothing selected the definition is hidden and nothing else is filled.
            parameterDefinitionGroupBox.Visible = parametersControl.ItemsSelected;
            if (!parametersControl.ItemsSelected)
            {
                return;
            }

            var parameter = GetSelectedParameter();
            // Remembered so the next form, and this one at Load, selects the same parameter.
            LastSelectedParameter = parameter.Id;
            parameterRandomDataTypeControl.SelectedParameter = parameter;
            parameterIncreasingValuesDataTypeControl.SelectedParameter = parameter;
            // Setting the same type the parameter already has makes the type change handler return
            // early, so selecting does not clear the parameter.
            parameterGenerateTypeComboBox.SelectedValue = parameter.GenerationType;
            // A GUID parameter hides the random value range.
            ShowDynamicParameterPanel(parameter.GenerationType, true, parameter.DataType == "guid");
        }

        /// <summary>
        /// A new data source clears the parameter's values; a random or increasing parameter starts
        /// as a number with the default format.
        /// </summary>
        private void parameterGenerateTypeComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while the list is being bound; that is ignored.
            if (parameterGenerateTypeComboBox.SelectedValue == null)
            {
                return;
            }

            var parameter = GetSelectedParameter();
            var generationType = parameterGenerateTypeComboBox.SelectedValue.ToString();
            // An unchanged type means the value was set while showing a parameter, not picked by
            // the user.
            if (generationType == parameter.GenerationType)
            {
                return;
            }

            // The old values are cleared before the new type is set; a "list" source then starts
            // as text and a random or increasing one as a number with the default number type.
            _projectManager.ClearParameter(parameter.Id);
            parameter.GenerationType = generationType;
            parameter.DataType = generationType is "random" or "increment" ? "number" : "text";
            if (parameter.DataType == "number")
            {
                parameter.NumberType = GlobalValues.NumberTypes.First(x => x.IsDefault).Id;
            }
            if (generationType == "file")
            {
                // The project's encoding is the one from the fill or the last OK, because the
                // encoding combo is read back only by FillDataFromUi.
                parameter.FileEncoding = _projectManager.CurrentProject.RequestEncoding;
            }

            // The panel is filled from the parameter just cleared, so the user sees empty fields
            // for the new source.
            ShowDynamicParameterPanel(generationType, true, false);
            projectNameTextBox_TextChanged(sender, e);
        }

        /// <summary>
        /// Shows the panel of the data source. With fillData the panel's fields are filled from the
        /// selected parameter; unassignGenerator hides the value range of the random source (a GUID
        /// has none).
        /// </summary>
        private void ShowDynamicParameterPanel(string generationType, bool fillData, bool unassignGenerator)
        {
            // Exactly one source panel matches a known type; an unknown type hides all five.
            var parameter = GetSelectedParameter();

            parameterDataPanel.Visible = true;
            parameterManuaPanel.Visible = generationType == "manual";
            parameterRandomPanel.Visible = generationType == "random";
            parameterListValuesPanel.Visible = generationType == "list";
            parameterIncreasingValuesPanel.Visible = generationType == "increment";
            parameterFileValuesPanel.Visible = generationType == "file";
            parameterOptionsPanel.Visible = true;
            parameterRandomDataPanel.Visible = !unassignGenerator;

            if (fillData)
            {
                // The flag is saved and restored rather than reset to false, so a call during an
                // outer fill does not end that fill early.
                var filling = _fillingUi;
                _fillingUi = true;
                FillParameterPanel(parameter, generationType);
                _fillingUi = filling;
            }

            // Runs with or without fillData, because the increment options depend on the data type
            // and format.
            if (generationType == "increment")
            {
                ShowIncreasingOptions(parameter);
            }
        }

        private void FillParameterPanel(DynamicParameter parameter, string generationType)
        {
            // Function and percent-encoding apply to every source, so they are filled before the
            // type-specific fields.
            parameterOptionsControl.Function = parameter.Function ?? string.Empty;
            parameterOptionsControl.UrlEncode = parameter.PercentEncode;

            switch (generationType)
            {
                case "manual":
                    // Index 1 stands for an empty value and index 0 for a typed one;
                    // SetManualParameterValue stores an empty value for any index but 0, so both
                    // states round-trip.
                    parameterManualValueTypeComboBox.SelectedIndex = string.IsNullOrEmpty(parameter.SingleValue) ? 1 : 0;
                    parameterManualValuePanel.Enabled = parameterManualValueTypeComboBox.SelectedIndex == 0;
                    parameterManualValueTextBox.Text = parameter.SingleValue;
                    break;
                case "random":
                    FillDataTypeControl(parameterRandomDataTypeControl, parameter, GlobalValues.ParameterSourceTypeEnum.Random);
                    minimumValueTextBox.Text = parameter.MinimumValueDisplay;
                    maximumValueTextBox.Text = parameter.MaximumValueDisplay;
                    break;
                case "list":
                    parameterListBehaviorComboBox.SelectedValue = parameter.ListBehavior;
                    // The list values are shown one per line.
                    listValuesTextBox.Lines = parameter.ListValues.ToArray();
                    break;
                case "increment":
                    FillDataTypeControl(parameterIncreasingValuesDataTypeControl, parameter, GlobalValues.ParameterSourceTypeEnum.Increment);
                    parameterIncreasingFromTextBox.Text = parameter.MinimumValueDisplay;
                    parameterIncreasingToTextBox.Text = parameter.MaximumValueDisplay;
                    parameterIncreasingIncrementTextBox.Text = parameter.IncrementDisplay;
                    parameterDecimalSymbolTextBox.Text = parameter.DecimalSymbol;
                    parameterDigitGroupingSymbolTextBox.Text = parameter.DigitGroupingSymbol;
                    break;
                case "file":
                    parameterFilePathTextBox.Text = parameter.Filename;
                    // A parameter without its own encoding shows the project's request encoding.
                    parameterFileEncodingComboBox.SelectedValue = string.IsNullOrEmpty(parameter.FileEncoding) ? _projectManager.CurrentProject.RequestEncoding : parameter.FileEncoding;
                    // The first non-empty expression decides the option, checked in the order
                    // regex, XPath, JSONPath; a parameter with only JsonPathExpression "$.a" shows
                    // the JSONPath option with "$.a" in the box, and one with none shows the
                    // complete file option.
                    var fileOption = !string.IsNullOrEmpty(parameter.Regex) ? FileOptionRegex
                        : !string.IsNullOrEmpty(parameter.XpathExpression) ? FileOptionXpath
                        : !string.IsNullOrEmpty(parameter.JsonPathExpression) ? FileOptionJsonPath
                        : FileOptionComplete;
                    parameterExtractFileOptionsCombobBox.SelectedValue = fileOption;
                    parameterExpressionFileTextBox.Text = fileOption switch
                    {
                        FileOptionRegex => parameter.Regex,
                        FileOptionXpath => parameter.XpathExpression,
                        FileOptionJsonPath => parameter.JsonPathExpression,
                        _ => string.Empty
                    };
                    parameterFileValuesMatchCaseCheckBox.Checked = parameter.MatchCase;
                    parameterNamespacePrefixTextBox.Text = parameter.NsPrefix;
                    parameterNamespaceUriTextBox.Text = parameter.NsUri;
                    ShowFileOptions(fileOption);
                    break;
            }
        }

        /// <summary>
        /// The format list follows the data type: date and GUID have their own lists, and every
        /// other type is treated as a number with formats for the given source.
        /// </summary>
        private static void FillDataTypeControl(ParameterDataTypeControl dataTypeControl, DynamicParameter parameter, GlobalValues.ParameterSourceTypeEnum sourceType)
        {
            dataTypeControl.SelectedParameter = parameter;
            dataTypeControl.SelectedDataTypeValue = parameter.DataType;
            switch (parameter.DataType)
            {
                case "date":
                    dataTypeControl.FillDateFormats();
                    dataTypeControl.SelectedDataFormatValue = parameter.DateFormat;
                    break;
                case "guid":
                    dataTypeControl.FillGuidFormats();
                    dataTypeControl.SelectedDataFormatValue = parameter.GuidFormat;
                    break;
                default:
                    dataTypeControl.FillNumberFormats(sourceType);
                    dataTypeControl.SelectedDataFormatValue = parameter.NumberType;
                    break;
            }
        }

        /// <summary>
        /// Dates step by a unit that fits the format (days to years, or hours to seconds); numbers
        /// have symbols instead, as far as the number format allows them.
        /// </summary>
        private void ShowIncreasingOptions(DynamicParameter parameter)
        {
            var isDate = parameter.DataType == "date";
            parameterIncrementUnitLabel.Visible = isDate;
            parameterIncreasingIncrementUnitComboBox.Visible = isDate;
            parameterIncreasingSymbolsPanel.Visible = !isDate;

            if (isDate)
            {
                // An unknown date format gives a null format and so the date units.
                var format = GlobalValues.ParameterDateTimeFormats.FirstOrDefault(x => x.Id == parameter.DateFormat);
                var units = format?.FormatType == GlobalValues.DateTimeFormatTypes.Time ? GlobalValues.TimeIncrements : GlobalValues.DateIncrements;
                var filling = _fillingUi;
                _fillingUi = true;
                // The caption key is "increment" plus the unit with its first letter upper-cased,
                // so a unit "hours" would be looked up as "incrementHours"; every unit must be
                // non-empty for x[0].
                FillComboBox(parameterIncreasingIncrementUnitComboBox, units.Select(x => new KeyValuePair<string, string>(x, TextManager.GetFormString("increment" + char.ToUpperInvariant(x[0]) + x.Substring(1)))).ToList());
                // A stored unit that is not in the list for this format, or none at all, is
                // replaced by the first unit; this writes to the parameter, not only to the combo.
                if (!units.Contains(parameter.DateIncrementType ?? string.Empty))
                {
                    parameter.DateIncrementType = units[0];
                }
                parameterIncreasingIncrementUnitComboBox.SelectedValue = parameter.DateIncrementType;
                _fillingUi = filling;
                return;
            }

            // An unknown number type disables both symbol boxes, as does a type whose flags do not
            // allow them.
            var numberFormat = GlobalValues.NumberTypes.FirstOrDefault(x => x.Id == parameter.NumberType);
            parameterDecimalSymbolTextBox.Enabled = numberFormat?.DecimalSymbolAllowed == true;
            parameterDigitGroupingSymbolTextBox.Enabled = numberFormat?.DigitGroupingSymbolAllowed == true;
        }

        private void ShowFileOptions(int fileOption)
        {
            // The complete file option hides all extraction options; match case belongs only to a
            // regex and the namespace only to XPath.
            label34.Visible = fileOption != FileOptionComplete;
            parameterFileValuesOptionsPanel.Visible = fileOption != FileOptionComplete;
            parameterFileValuesMatchCaseCheckBox.Visible = fileOption == FileOptionRegex;
            parameterNamespacePanel.Visible = fileOption == FileOptionXpath;
        }

        private void ClearParameterValuesUi()
        {
            // The boxes are cleared under the filling flag so clearing does not count as a change;
            // their handlers also return because the boxes are not focused.
            var filling = _fillingUi;
            _fillingUi = true;
            minimumValueTextBox.Clear();
            maximumValueTextBox.Clear();
            parameterIncreasingFromTextBox.Clear();
            parameterIncreasingToTextBox.Clear();
            parameterIncreasingIncrementTextBox.Clear();
            parameterDecimalSymbolTextBox.Clear();
            parameterDigitGroupingSymbolTextBox.Clear();
            _fillingUi = filling;
        }

        /// <summary>
        /// Writes the data type, its format and the values of the random or increasing panel into
        /// the selected parameter. After a data type change the parameter's old values are
        /// cleared first.
        /// </summary>
        private void UpdateParameterData(bool dataTypeChanged)
        {
            // The parameter's source decides which data type control and which value boxes are
            // read: random uses the minimum and maximum boxes, every other source the increasing
            // boxes.
            var parameter = GetSelectedParameter();
            var isRandom = parameter.GenerationType == "random";
            var dataTypeControl = isRandom ? parameterRandomDataTypeControl : parameterIncreasingValuesDataTypeControl;

            if (dataTypeChanged)
            {
                _projectManager.ClearParameter(parameter.Id);
            }

            // Only the format field that matches the data type keeps a value: for "date" with
            // format F, DateFormat becomes F and NumberType and GuidFormat become empty.
            parameter.DataType = dataTypeControl.SelectedDataTypeValue;
            parameter.NumberType = parameter.DataType == "number" ? dataTypeControl.SelectedDataFormatValue : string.Empty;
            parameter.DateFormat = parameter.DataType == "date" ? dataTypeControl.SelectedDataFormatValue : string.Empty;
            parameter.GuidFormat = parameter.DataType == "guid" ? dataTypeControl.SelectedDataFormatValue : string.Empty;

            if (isRandom)
            {
                parameter.MinimumValueDisplay = minimumValueTextBox.Text.Trim();
                parameter.MaximumValueDisplay = maximumValueTextBox.Text.Trim();
                return;
            }

            parameter.MinimumValueDisplay = parameterIncreasingFromTextBox.Text.Trim();
            parameter.MaximumValueDisplay = parameterIncreasingToTextBox.Text.Trim();
            parameter.IncrementDisplay = parameterIncreasingIncrementTextBox.Text.Trim();
            // A format without a symbol leaves it empty, as the project check requires.
            var numberFormat = GlobalValues.NumberTypes.FirstOrDefault(x => x.Id == parameter.NumberType);
            parameter.DecimalSymbol = numberFormat?.DecimalSymbolAllowed == true ? parameterDecimalSymbolTextBox.Text : string.Empty;
            parameter.DigitGroupingSymbol = numberFormat?.DigitGroupingSymbolAllowed == true ? parameterDigitGroupingSymbolTextBox.Text : string.Empty;
            // Shown again so the symbol boxes and the date unit follow the format just stored.
            ShowIncreasingOptions(parameter);
        }

        private void parameterDataTypeControl_DataTypeChanging(object sender, EventArgs e)
        {
            // The control compares the pick with the parameter it holds, which must be the one
            // shown.
            ((ParameterDataTypeControl)sender).SelectedParameter = GetSelectedParameter();
        }

        /// <summary>
        /// A new data type empties the value boxes and, for date and number, loads that type's
        /// formats and selects the default one; the panel is then shown without filling and
        /// UpdateParameterData(true) clears the old values and stores the new type with its default
        /// format.
        /// </summary>
        private void parameterIncreasingValuesDataTypeControl_DataTypeChanged(object sender, EventArgs e)
        {
            ClearParameterValuesUi();

            switch (parameterIncreasingValuesDataTypeControl.SelectedDataTypeValue)
            {
                case "date":
                    parameterIncreasingValuesDataTypeControl.FillDateFormats();
                    parameterIncreasingValuesDataTypeControl.SetDefaultDateFormat();
                    break;
                case "number":
                    parameterIncreasingValuesDataTypeControl.FillNumberFormats(GlobalValues.ParameterSourceTypeEnum.Increment);
                    parameterIncreasingValuesDataTypeControl.SetDefaultNumberFormat();
                    break;
            }

            ShowDynamicParameterPanel(parameterGenerateTypeComboBox.SelectedValue.ToString(), false, false);
            UpdateParameterData(true);
            projectNameTextBox_TextChanged(sender, EventArgs.Empty);
        }

        private void parameterIncreasingValuesDataTypeControl_DataFormatChanged(object sender, EventArgs e)
        {
            // The change is counted first; the format is then stored without clearing the
            // parameter's values.
            projectNameTextBox_TextChanged(sender, e);
            UpdateParameterData(false);
        }

        private void minimumValueTextBox_TextChanged(object sender, EventArgs e) => UpdateParameterValue(sender, e);
        private void maximumValueTextBox_TextChanged(object sender, EventArgs e) => UpdateParameterValue(sender, e);
        private void parameterIncreasingFromTextBox_TextChanged(object sender, EventArgs e) => UpdateParameterValue(sender, e);
        private void parameterIncreasingToTextBox_TextChanged(object sender, EventArgs e) => UpdateParameterValue(sender, e);
        private void parameterIncreasingIncrementTextBox_TextChanged(object sender, EventArgs e) => UpdateParameterValue(sender, e);
        private void parameterDecimalSymbolTextBox_TextChanged(object sender, EventArgs e) => UpdateParameterValue(sender, e);
        private void parameterDigitGroupingSymbolTextBox_TextChanged(object sender, EventArgs e) => UpdateParameterValue(sender, e);

        /// <summary>
        /// Only a focused box writes back, so text set by FillParameterPanel or
        /// ClearParameterValuesUi is not stored; a focused edit stores all values of the panel, not
        /// only the edited one.
        /// </summary>
        private void UpdateParameterValue(object sender, EventArgs e)
        {
            if (!((Control)sender).Focused)
            {
                return;
            }
            UpdateParameterData(false);
            projectNameTextBox_TextChanged(sender, e);
        }

        private void parameterIncreasingIncrementUnitComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only a pick by the user counts; values set by ShowIncreasingOptions arrive while the
            // combo is not focused.
            if (!parameterIncreasingIncrementUnitComboBox.Focused || parameterIncreasingIncrementUnitComboBox.SelectedValue == null)
            {
                return;
            }
            GetSelectedParameter().DateIncrementType = parameterIncreasingIncrementUnitComboBox.SelectedValue.ToString();
            projectNameTextBox_TextChanged(sender, e);
        }

        private void SetManualParameterValue()
        {
            // The typed text is stored as it is, without trimming.
            GetSelectedParameter().SingleValue = parameterManualValueTypeComboBox.SelectedIndex == 0 ? parameterManualValueTextBox.Text : string.Empty;
        }

        private void parameterManualValueTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!parameterManualValueTextBox.Focused)
            {
                return;
            }
            SetManualParameterValue();
            projectNameTextBox_TextChanged(sender, e);
        }

        private void listValuesTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!listValuesTextBox.Focused)
            {
                return;
            }
            // Empty lines are dropped but whitespace-only lines are kept: lines "a", "", "b" store
            // ["a","b"], while a line of one space stays.
            GetSelectedParameter().ListValues = listValuesTextBox.Lines.Where(x => !string.IsNullOrEmpty(x)).ToList();
            projectNameTextBox_TextChanged(sender, e);
        }

        private void listValuesTextBox_Leave(object sender, EventArgs e)
        {
            // The empty lines that were left out of the values are removed from the box too.
            if (parametersControl.ItemsSelected && GetSelectedParameter().GenerationType == "list")
            {
                listValuesTextBox.Lines = GetSelectedParameter().ListValues.ToArray();
            }
        }

        /// <summary>
        /// The path is stored trimmed.
        /// </summary>
        private void parameterFilePathTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!parameterFilePathTextBox.Focused)
            {
                return;
            }
            GetSelectedParameter().Filename = parameterFilePathTextBox.Text.Trim();
            projectNameTextBox_TextChanged(sender, e);
        }

        private void browseParameterFileButton_Click(object sender, EventArgs e)
        {
            using var openDialog = new OpenFileDialog();

            openDialog.Filter = GlobalValues.AllFilesDialogFilter;
            // The dialog opens in the last folder a parameter file was picked from.
            openDialog.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(ApplicationSettings.FileParameterFolder);

            if (openDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The box takes focus first, because only a focused box writes to the parameter.
            parameterFilePathTextBox.Focus();
            parameterFilePathTextBox.Text = openDialog.FileName;
            // Remembered for the next browse.
            ApplicationSettings.FileParameterFolder = Path.GetDirectoryName(openDialog.FileName);
        }

        private void parameterFileEncodingComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // This handler has no focus check: when FillParameterPanel shows a file parameter, the
            // shown encoding (the project's one if the parameter had none) is written into the
            // parameter, and the change is not counted because the fill holds _fillingUi.
            if (parameterFileEncodingComboBox.SelectedValue == null)
            {
                return;
            }
            GetSelectedParameter().FileEncoding = parameterFileEncodingComboBox.SelectedValue.ToString();
            projectNameTextBox_TextChanged(sender, e);
        }

        /// <summary>
        /// Switching the option shows its fields and rewrites the parameter's expressions from the
        /// expression box, keeping only the one for the new option.
        /// </summary>
        private void parameterExtractFileOptionsCombobBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (parameterExtractFileOptionsCombobBox.SelectedValue == null)
            {
                return;
            }
            var fileOption = (int)parameterExtractFileOptionsCombobBox.SelectedValue;
            ShowFileOptions(fileOption);
            SetFileExpression(GetSelectedParameter(), fileOption);
            projectNameTextBox_TextChanged(sender, e);
        }

        private void parameterExpressionFileTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!parameterExpressionFileTextBox.Focused)
            {
                return;
            }
            // The option combo always holds an int key here, so the cast succeeds.
            SetFileExpression(GetSelectedParameter(), (int)parameterExtractFileOptionsCombobBox.SelectedValue);
            projectNameTextBox_TextChanged(sender, e);
        }

        /// <summary>
        /// A file parameter holds one expression at most: the one of the chosen option.
        /// </summary>
        private void SetFileExpression(DynamicParameter parameter, int fileOption)
        {
            // With the XPath option and " /a " in the box, XpathExpression becomes "/a", Regex and
            // JsonPathExpression become empty, MatchCase becomes false and the namespace boxes are
            // read.
            var expression = parameterExpressionFileTextBox.Text.Trim();
            parameter.Regex = fileOption == FileOptionRegex ? expression : string.Empty;
            parameter.XpathExpression = fileOption == FileOptionXpath ? expression : string.Empty;
            parameter.JsonPathExpression = fileOption == FileOptionJsonPath ? expression : string.Empty;
            parameter.MatchCase = fileOption == FileOptionRegex && parameterFileValuesMatchCaseCheckBox.Checked;
            parameter.NsPrefix = fileOption == FileOptionXpath ? parameterNamespacePrefixTextBox.Text.Trim() : string.Empty;
            parameter.NsUri = fileOption == FileOptionXpath ? parameterNamespaceUriTextBox.Text.Trim() : string.Empty;
        }

        private void parameterFileValuesMatchCaseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!parameterFileValuesMatchCaseCheckBox.Focused)
            {
                return;
            }
            GetSelectedParameter().MatchCase = parameterFileValuesMatchCaseCheckBox.Checked;
            projectNameTextBox_TextChanged(sender, e);
        }

        /// <summary>
        /// Shared by the prefix and URI boxes, hence the sender cast; each edit stores both values.
        /// </summary>
        private void parameterNamespacePrefixTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!((Control)sender).Focused)
            {
                return;
            }
            var parameter = GetSelectedParameter();
            parameter.NsPrefix = parameterNamespacePrefixTextBox.Text.Trim();
            parameter.NsUri = parameterNamespaceUriTextBox.Text.Trim();
            projectNameTextBox_TextChanged(sender, e);
        }

        /// <summary>
        /// No focus check: the options control raises this only for its own changes.
        /// </summary>
        private void parameterOptionsControl_OnChange(object sender, EventArgs e)
        {
            var parameter = GetSelectedParameter();
            parameter.Function = parameterOptionsControl.Function;
            parameter.PercentEncode = parameterOptionsControl.UrlEncode;
            projectNameTextBox_TextChanged(sender, e);
        }
        #endregion

        #region private: validations
        private void validationsControl_SelectedIndexChangedList(object sender, EventArgs e)
        {
            validationDefinitionGroupBox.Visible = validationsControl.ItemsSelected;
            if (!validationsControl.ItemsSelected)
            {
                return;
            }

            // Remembered so the next form, and this one at Load, selects the same validation.
            var validation = GetSelectedValidation();
            LastSelectedValidation = validation.Id;
            // The panel is filled under the flag so its controls do not count as a change; the
            // saved value is restored afterwards.
            var filling = _fillingUi;
            _fillingUi = true;
            // Setting the validation's own type makes the type change handler return early.
            validationTypeComboBox.SelectedValue = validation.Type;
            ShowValidationPanel(validation);
            _fillingUi = filling;
        }

        private void validationTypeComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (validationTypeComboBox.SelectedValue == null)
            {
                return;
            }

            var validation = GetSelectedValidation();
            var validationType = validationTypeComboBox.SelectedValue.ToString();
            // An unchanged type means the value came from showing a validation.
            if (validationType == validation.Type)
            {
                return;
            }

            // The old values and both sizes are cleared before the new type's panel is shown
            // empty.
            _projectManager.ClearValidation(validation.Id);
            validation.Type = validationType;
            validation.MinimumSizeDisplay = validation.MaximumSizeDisplay = string.Empty;
            _fillingUi = true;
            ShowValidationPanel(validation);
            _fillingUi = false;
            projectNameTextBox_TextChanged(sender, e);
        }

        /// <summary>
        /// Each kind of validation data has its panel: text (with an item name for the query and
        /// header types), status codes, sizes (with a text for the occurrence count), and the
        /// condition of the XML and JSON syntax checks.
        /// </summary>
        private void ShowValidationPanel(Validation validation)
        {
            // First throws if the type id is not in ValidationTypes.
            var validationType = GlobalValues.ValidationTypes.First(x => x.Id == validation.Type);
            var supportedData = validationType.SupportedData;
            var isXml = validation.Type == "bodyisvalidxml";
            var isJson = validation.Type == "bodyisvalidjson";
            // The `is ... or ...` pattern applies to supportedData only, so the XML and JSON
            // checks are never on the text panel even though they are listed as text or list data.
            var isText = !isXml && !isJson && supportedData is GlobalValues.ValidationSupportedDataEnum.Text or GlobalValues.ValidationSupportedDataEnum.List;
            var (multiValueAvailable, regexAvailable) = GetValidationOptions(validation);

            // The no-data panel stays hidden; a type with none of these kinds of data shows no
            // data panel at all.
            noDataValidationPanel.Visible = false;
            xmlOptionsValidationPanel.Visible = isXml;
            jsonOptionsValidationPanel.Visible = isJson;
            validationTextPanel.Visible = isText;
            var isCodes = supportedData == GlobalValues.ValidationSupportedDataEnum.HttpCodes;
            var isSize = supportedData is GlobalValues.ValidationSupportedDataEnum.SizeRange or GlobalValues.ValidationSupportedDataEnum.SizeRangeText;
            validationCodePanel.Visible = isCodes;
            sizeValidationPanel.Visible = isSize;

            if (isText)
            {
                // List types read a named item, so they show the name box, captioned by the type:
                // JSONPath, XPath, or header for any other.
                validationTextNamePanel.Visible = supportedData == GlobalValues.ValidationSupportedDataEnum.List;
                textValidationNameLabel.Text = validation.Type switch
                {
                    "bodyjsonpath" => FormStrings.jsonPath,
                    "bodyxpath" => FormStrings.xpath,
                    _ => FormStrings.header
                } + ":";
                validationNameTextBox.Text = validation.ListItemName;
                validationTextNamespaceControl.Visible = validation.Type == "bodyxpath";
                validationTextNamespaceControl.NamespacePrefix = validation.NsPrefix ?? string.Empty;
                validationTextNamespaceControl.NamespaceUri = validation.NsUri ?? string.Empty;
                FillValidationOptions(validationTextOptionsControl, validation, multiValueAvailable, regexAvailable);
            }

            if (isSize)
            {
                // Inside the size panel the text options appear only for SizeRangeText, the
                // occurrence count.
                validationSizeOptionsControl.Visible = supportedData == GlobalValues.ValidationSupportedDataEnum.SizeRangeText;
                FillValidationOptions(validationSizeOptionsControl, validation, multiValueAvailable, regexAvailable);
                validationMinimumValueTextBox.Text = validation.MinimumSizeDisplay;
                validationMaximumValueTextBox.Text = validation.MaximumSizeDisplay;
            }

            if (isCodes)
            {
                statusCodesTextBox.Text = validation.HttpErrorCodesDisplay;
            }

            if (isXml || isJson)
            {
                var formComboBox = isXml ? xmlValidationFormComboBox : jsonValidationFormComboBox;
                // The schema is kept in TextValue; other forms hide the schema controls and clear
                // the box.
                var isSchema = validation.Form == (int)GlobalValues.ExecutionConditionBodyIsRequiredForm.ValidateAgainstSchema;
                formComboBox.SelectedValue = validation.Form;
                (isXml ? xmlSchemaValidationLabel : jsonSchemaValidationLabel).Visible = isSchema;
                (isXml ? xmlSchemaValidationTextBox : jsonSchemaValidationTextBox).Visible = isSchema;
                (isXml ? xmlSchemaValidationActionButton : jsonSchemaValidationActionButton).Visible = isSchema;
                (isXml ? formatXmlSchemaButton : formatJsonSchemaButton).Visible = isSchema;
                (isXml ? xmlSchemaValidationTextBox : jsonSchemaValidationTextBox).Text = isSchema ? validation.TextValue ?? string.Empty : string.Empty;
            }
        }

        /// <summary>
        /// The engine compares line by line except for a regular expression match, and treats the
        /// value as a regular expression where it compares the whole value.
        /// </summary>
        private static (bool multiValueAvailable, bool regexAvailable) GetValidationOptions(Validation validation)
        {
            // For "bodyis" both options are available; for "regexmatch" the multi-value option is
            // not.
            var supportedData = GlobalValues.ValidationTypes.First(x => x.Id == validation.Type).SupportedData;
            return (validation.Type != "regexmatch", validation.Type is "bodyis" or "responseurlvalue" or "stringoccurrence" || supportedData == GlobalValues.ValidationSupportedDataEnum.List);
        }

        private static void FillValidationOptions(ValidationOptionsControl optionsControl, Validation validation, bool multiValueAvailable, bool regexAvailable)
        {
            // Availability is set before the values so the control knows which options it may
            // show.
            optionsControl.MultiValueAvailable = multiValueAvailable;
            optionsControl.ValidateAsRegexAvailable = regexAvailable;
            optionsControl.TextValue = validation.TextValue ?? string.Empty;
            optionsControl.MatchCase = validation.MatchCase;
            optionsControl.MultiValue = validation.MultiValue;
            optionsControl.ValidateAsRegex = validation.ValidateAsRegex;
        }

        /// <summary>
        /// Reads the options control that the current type shows; an option that the type does not
        /// offer is stored as false even if the control reports it checked.
        /// </summary>
        private void ValidationOptionsOnChange(object sender, EventArgs e)
        {
            var validation = GetSelectedValidation();
            // The occurrence count keeps its text with the sizes; the other types on the text panel.
            var optionsControl = GlobalValues.ValidationTypes.First(x => x.Id == validation.Type).SupportedData == GlobalValues.ValidationSupportedDataEnum.SizeRangeText ? validationSizeOptionsControl : validationTextOptionsControl;
            validation.TextValue = optionsControl.TextValue;
            validation.MatchCase = optionsControl.MatchCase;
            var (multiValueAvailable, regexAvailable) = GetValidationOptions(validation);
            validation.MultiValue = multiValueAvailable && optionsControl.MultiValue;
            validation.ValidateAsRegex = regexAvailable && optionsControl.ValidateAsRegex;
            projectNameTextBox_TextChanged(sender, e);
        }

        private void validationNameTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!validationNameTextBox.Focused)
            {
                return;
            }
            // The item name is stored trimmed.
            GetSelectedValidation().ListItemName = validationNameTextBox.Text.Trim();
            projectNameTextBox_TextChanged(sender, e);
        }

        private void validationNamespaceControl_OnChange(object sender, EventArgs e)
        {
            var validation = GetSelectedValidation();
            // Prefix and URI are both stored trimmed on every change of either.
            validation.NsPrefix = validationTextNamespaceControl.NamespacePrefix.Trim();
            validation.NsUri = validationTextNamespaceControl.NamespaceUri.Trim();
            projectNameTextBox_TextChanged(sender, e);
        }

        private void validationMinimumValueTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!validationMinimumValueTextBox.Focused)
            {
                return;
            }
            GetSelectedValidation().MinimumSizeDisplay = validationMinimumValueTextBox.Text.Trim();
            projectNameTextBox_TextChanged(sender, e);
        }

        private void validationMaximumValueTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!validationMaximumValueTextBox.Focused)
            {
                return;
            }
            GetSelectedValidation().MaximumSizeDisplay = validationMaximumValueTextBox.Text.Trim();
            projectNameTextBox_TextChanged(sender, e);
        }

        private void statusCodesTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!statusCodesTextBox.Focused)
            {
                return;
            }
            // The codes are stored as the raw box text, including line breaks.
            GetSelectedValidation().HttpErrorCodesDisplay = statusCodesTextBox.Text;
            projectNameTextBox_TextChanged(sender, e);
        }

        private void statusCodesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The move button needs at least one selected code.
            statusCodesMoveButton.Enabled = statusCodesListView.SelectedItems.Count > 0;
        }

        private void statusCodesMoveButton_Click(object sender, EventArgs e) => MoveStatusCodes(StatusCodeMoveActionEnum.Selected);
        private void statusCodesSuccessButton_Click(object sender, EventArgs e) => MoveStatusCodes(StatusCodeMoveActionEnum.Success);
        private void statusCodesErrorButton_Click(object sender, EventArgs e) => MoveStatusCodes(StatusCodeMoveActionEnum.Error);

        /// <summary>
        /// Adds the selected codes, or the codes that count as success or as error by default, to
        /// the codes of the validation; codes already there are not repeated.
        /// </summary>
        private void MoveStatusCodes(StatusCodeMoveActionEnum moveAction)
        {
            var codes = moveAction switch
            {
                StatusCodeMoveActionEnum.Selected => statusCodesListView.SelectedItems.Cast<ListViewItem>().Select(x => (int)x.Tag),
                StatusCodeMoveActionEnum.Success => GlobalValues.HttpStatusCodes.Where(x => !x.ErrorByDefault).Select(x => x.StatusCode),
                _ => GlobalValues.HttpStatusCodes.Where(x => x.ErrorByDefault).Select(x => x.StatusCode)
            };

            // Blank lines are dropped before adding: with "200", "", "404" in the box and 404 and
            // 500 selected, the box becomes "200", "404", "500".
            var lines = statusCodesTextBox.Lines.Where(x => !string.IsNullOrWhiteSpace(x)).ToList();
            lines.AddRange(codes.Select(x => x.ToString(CultureInfo.InvariantCulture)).Where(x => !lines.Contains(x)));
            statusCodesTextBox.Lines = lines.ToArray();
            // Written without a focus check because the box changed through a button, not by
            // typing.
            GetSelectedValidation().HttpErrorCodesDisplay = statusCodesTextBox.Text;
            projectNameTextBox_TextChanged(statusCodesTextBox, EventArgs.Empty);
        }
        #endregion

        #region private: chainings
        private void chainingsControl_SelectedIndexChangedList(object sender, EventArgs e)
        {
            chainingDefinitionGroupBox.Visible = chainingsControl.ItemsSelected;
            if (!chainingsControl.ItemsSelected)
            {
                return;
            }

            var chaining = GetSelectedChaining();
            // Remembered so the next form, and this one at Load, selects the same chaining.
            LastSelectedChaining = chaining.Id;
            var filling = _fillingUi;
            _fillingUi = true;
            // The combo gets the matched type's id; if that changes its value, the type handler
            // runs now under the flag, so its writes are not counted, and the fields set below
            // overwrite any box it cleared.
            chainingTypeComboBox.SelectedValue = GetChainingType(chaining).Id;
            chainingDataNameTextBox.Text = chaining.ItemName;
            chainingDataRegexTextbox.Text = chaining.Regex;
            chainingMatchCaseCheckBox.Checked = chaining.MatchCase;
            chainingNamespaceControl.NamespacePrefix = chaining.NsPrefix ?? string.Empty;
            chainingNamespaceControl.NamespaceUri = chaining.NsUri ?? string.Empty;
            chainingOptionsControl.Function = chaining.Function ?? string.Empty;
            chainingOptionsControl.UrlEncode = chaining.PercentEncode;
            chainingOptionsControl.DefaultValue = chaining.DefaultValue ?? string.Empty;
            chainingOptionsControl.ExecutionBehavior = (GlobalValues.ExecutionBehavior)chaining.ExecutionBehavior;
            chainingOptionsControl.IsGlobal = chaining.IsGlobal;
            ShowChainingPanel(chaining);
            _fillingUi = filling;
        }

        private static ChainingType GetChainingType(Chaining chaining)
        {
            // Stored types are matched by their start, as the project check does.
            return GlobalValues.ChainingTypes.First(x => chaining.Type.StartsWith(x.Id, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Header and query types read a named value (a query has no regular expression, an XPath
        /// query may have a namespace); the other types read the whole data, optionally through a
        /// regular expression.
        /// </summary>
        private void ShowChainingPanel(Chaining chaining)
        {
            var chainingType = GetChainingType(chaining);
            // XPath and JSONPath types read a query, which has no regular expression.
            var isQuery = chainingType.Id is "responsebodyxpath" or "responsebodyjsonpath";

            chainingDataPanel.Visible = true;
            // The name panel is shown when the type's flags include Value.
            chainingNamePanel.Visible = chainingType.SupportedData.HasFlag(GlobalValues.ChainingSupportedDataEnum.Value);
            chainingDataNameLabel.Text = chainingType.Id switch
            {
                "responsebodyxpath" => FormStrings.xpath,
                "responsebodyjsonpath" => FormStrings.jsonPath,
                _ => FormStrings.header
            } + ":";
            chainingRegexPanel.Visible = !isQuery;
            chainingNamespaceControl.Visible = chainingType.Id == "responsebodyxpath";
            chainingOptionsPanel.Visible = true;
        }

        private void chainingTypeComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (chainingTypeComboBox.SelectedValue == null)
            {
                return;
            }

            var chaining = GetSelectedChaining();
            // There is no early return for an unchanged type, so the combo's id is written each
            // time the value changes.
            chaining.Type = chainingTypeComboBox.SelectedValue.ToString();
            // Values that the new type does not read are dropped.
            var chainingType = GetChainingType(chaining);
            if (!chainingType.SupportedData.HasFlag(GlobalValues.ChainingSupportedDataEnum.Value))
            {
                chaining.ItemName = string.Empty;
                chainingDataNameTextBox.Clear();
            }
            if (chainingType.Id != "responsebodyxpath")
            {
                chaining.NsPrefix = chaining.NsUri = string.Empty;
                chainingNamespaceControl.NamespacePrefix = chainingNamespaceControl.NamespaceUri = string.Empty;
            }
            ShowChainingPanel(chaining);
            projectNameTextBox_TextChanged(sender, e);
        }

        private void chainingDataNameTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!chainingDataNameTextBox.Focused)
            {
                return;
            }
            // The item name is stored trimmed.
            GetSelectedChaining().ItemName = chainingDataNameTextBox.Text.Trim();
            projectNameTextBox_TextChanged(sender, e);
        }

        private void chainingDataRegexTextbox_TextChanged(object sender, EventArgs e)
        {
            if (!chainingDataRegexTextbox.Focused)
            {
                return;
            }
            // The regular expression is stored as typed, without trimming.
            GetSelectedChaining().Regex = chainingDataRegexTextbox.Text;
            projectNameTextBox_TextChanged(sender, e);
        }

        private void chainingMatchCaseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!chainingMatchCaseCheckBox.Focused)
            {
                return;
            }
            GetSelectedChaining().MatchCase = chainingMatchCaseCheckBox.Checked;
            projectNameTextBox_TextChanged(sender, e);
        }

        private void chainingNamespaceControl_OnChange(object sender, EventArgs e)
        {
            var chaining = GetSelectedChaining();
            chaining.NsPrefix = chainingNamespaceControl.NamespacePrefix.Trim();
            chaining.NsUri = chainingNamespaceControl.NamespaceUri.Trim();
            projectNameTextBox_TextChanged(sender, e);
        }

        private void chainingOptionsControl_OnChange(object sender, EventArgs e)
        {
            var chaining = GetSelectedChaining();
            chaining.Function = chainingOptionsControl.Function;
            chaining.PercentEncode = chainingOptionsControl.UrlEncode;
            chaining.DefaultValue = chainingOptionsControl.DefaultValue;
            // The enum from the options control is stored as its int value.
            chaining.ExecutionBehavior = (int)chainingOptionsControl.ExecutionBehavior;
            chaining.IsGlobal = chainingOptionsControl.IsGlobal;
            projectNameTextBox_TextChanged(sender, e);
        }
        #endregion

        #region private: authentication
        private void authenticationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only the panel follows the box here; the checked state is read into the project on
            // OK.
            authenticationPanel.Visible = authenticationCheckBox.Checked;
            projectNameTextBox_TextChanged(sender, e);
        }

        private void credentialsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowCredentialsPanels();
            projectNameTextBox_TextChanged(sender, e);
        }

        private void saveCredentialsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            ShowCredentialsPanels();
            // Moving focus only for a click by the user keeps the fill from taking focus.
            if (saveCredentialsRadioButton.Checked && saveCredentialsRadioButton.Focused)
            {
                credentialsControl.SetFocus();
            }
            projectNameTextBox_TextChanged(sender, e);
        }

        private void credentialsControl_OnChange(object sender, EventArgs e)
        {
            projectNameTextBox_TextChanged(sender, e);
        }

        /// <summary>
        /// User name, password and domain belong only to credentials that require them, and only
        /// when they are saved rather than asked for during the execution.
        /// </summary>
        private void ShowCredentialsPanels()
        {
            // The outer panel follows the selected credentials and the inner control follows the
            // save radio button, so the fields show only when both apply.
            credentialsPanel.Visible = RequiresCredentials();
            credentialsControl.Visible = saveCredentialsRadioButton.Checked;
        }

        private bool RequiresCredentials()
        {
            // The combo items are the same names as AuthenticationCredentials, so an exact match
            // finds the entry; with nothing selected the result is false.
            var credentialsName = credentialsComboBox.SelectedItem?.ToString();
            return GlobalValues.AuthenticationCredentials.Any(x => x.Name == credentialsName && x.RequiresCredentials);
        }

        private void authorizationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            authorizationDataControl.Visible = authorizationCheckBox.Checked;
            projectNameTextBox_TextChanged(sender, e);
        }

        private void authorizationDataControl_Change(object sender, EventArgs e)
        {
            projectNameTextBox_TextChanged(sender, e);
        }
        #endregion

        #region private: help methods
        /// <summary>
        /// Which codes MoveStatusCodes adds: the selected ones, the default success codes or the
        /// default error codes.
        /// </summary>
        private enum StatusCodeMoveActionEnum
        {
            Selected,
            Success,
            Error
        }

        /// <summary>
        /// The type name of any KeyValuePair starts with "KeyValuePair", so such lists show Value
        /// and, with the default value member, use Key as the value; other types show Name. The
        /// members are set before DataSource so the new source is bound with them.
        /// </summary>
        private static void FillComboBox<T>(ComboBox comboBox, List<T> items, string valueMember = "Key", string displayMember = "Name")
        {
            comboBox.DisplayMember = typeof(T).Name.StartsWith("KeyValuePair", StringComparison.Ordinal) ? "Value" : displayMember;
            comboBox.ValueMember = valueMember;
            comboBox.DataSource = items;
        }

        private static void ConnectActionButton(ActionButton actionButton, Other.IActionField actionField)
        {
            // Line breaks are ignored for every connected box, and the button builds its action
            // list only after its target is set.
            actionButton.ActionTextBox = actionField;
            actionButton.IgnoreLineBreaks = true;
            actionButton.CreateActions();
        }

        private static string FormatTime(long ticks)
        {
            // Zero or negative ticks give an empty string; other ticks are read as UTC, converted
            // to local time and shown in the current culture's short "g" pattern.
            return ticks <= 0 ? string.Empty : new DateTime(ticks, DateTimeKind.Utc).ToLocalTime().ToString("g", CultureInfo.CurrentCulture);
        }
        #endregion
    }
}
