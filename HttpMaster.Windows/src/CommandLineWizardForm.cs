/*
 * Walks the user through eight wizard pages (project, output, result file, PDF report,
 * authentication, proxy, options, command) and turns their answers into a command line for
 * HttpMaster.Command.exe. Each page is registered with the base wizard together with a Func<bool>
 * check, and every change handler re-runs the check for the current step to enable or disable
 * okButton. OnNextHandler fills default output values when step index 1 is reached. When the final
 * index is reached, it feeds every control's trimmed value into CommandLineBuilder and shows the
 * result. Output and project folders are remembered in ApplicationSettings between runs.
 */
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using static HttpMaster.Windows.Other.AppData;

namespace HttpMaster.Windows
{
    public partial class CommandLineWizardForm : BaseWizardForm
    {
        /// <summary>
        /// One check per page; each returns true when that page holds enough data for the wizard to
        /// go on. They are fields so that change handlers can reuse them outside the step list.
        /// </summary>
        private readonly Func<bool> _projectPanelDataDelegate;
        private readonly Func<bool> _outputPanelDataDelegate;
        private readonly Func<bool> _authenticationPanelDataDelegate;
        private readonly Func<bool> _proxyPanelDataDelegate;
        private readonly Func<bool> _resultPanelDataDelegate;
        private readonly Func<bool> _reportPanelDataDelegate;
        private readonly Func<bool> _optionsPanelDataDelegate;

        /// <summary>
        /// Write-only entry point for a caller to preload the project path. Setting it raises
        /// projectFileTextBox.TextChanged, so the OK state is re-evaluated at once.
        /// </summary>
        public string ProjectFile
        {
            set => projectFileTextBox.Text = value;
        }

        /// <summary>
        /// The check lambdas are created before InitializeComponent but read the controls only when
        /// invoked. They must therefore not be called until the controls exist.
        /// </summary>
        public CommandLineWizardForm()
        {
            // Define delegate methods for checking feasibility of finish button availability.
            _projectPanelDataDelegate = (() => !string.IsNullOrEmpty(projectFileTextBox.Text.Trim()) &&
                                          (executeAllProjectItemsRadioButton.Checked ||
                                           (executeGroupItemsRadioButton.Checked && !string.IsNullOrEmpty(
                                               executeGroupItemsTextBox.Text.Trim()))));
            // Both the output folder and the output file name must contain non-whitespace text;
            // Trim makes input such as "   " count as empty.
            _outputPanelDataDelegate =
                (() => !string.IsNullOrEmpty(outputFolderTextBox.Text.Trim()) &&
                        !string.IsNullOrEmpty(outputFileTextBox.Text.Trim()));
            // Passes whenever authentication is excluded. Otherwise it needs a username and a
            // password, while the domain is optional and never checked.
            _authenticationPanelDataDelegate = (() => excludeAuthenticationRadioButton.Checked
                                                   || (includeAuthenticationRadioButton.Checked &&
                                                       !string.IsNullOrEmpty(authenticationUsernameTextBox.Text
                                                           .Trim()) &&
                                                       !string.IsNullOrEmpty(authenticationPasswordTextBox.Text
                                                           .Trim())));
            // Passes with no proxy. With a proxy, an address is required, and username and
            // password are needed only when proxy authentication is ticked. For example, with
            // address "proxy:8080" and authentication unticked, the check is true; with
            // authentication ticked, a username and a blank password, it is false.
            _proxyPanelDataDelegate = (() => noProxyRadioButton.Checked ||
                                              (useProxyRadioButton.Checked &&
                                               !string.IsNullOrEmpty(proxyAddressTextBox.Text
                                                   .Trim()) &&
                                               (proxyAuthenticationCheckBox.Checked == false ||
                                                (proxyAuthenticationCheckBox.Checked &&
                                                 !string.IsNullOrEmpty(proxyUsernameTextBox.Text
                                                     .Trim()) &&
                                                 !string.IsNullOrEmpty(proxyPasswordTextBox.Text
                                                     .Trim())))));
            // Passes when no result file is wanted. Otherwise folder, file name and a selected
            // format (SelectedIndex 0 or 1, so not -1) are all needed.
            _resultPanelDataDelegate = (() => (exportResultCheckBox.Checked == false) || (exportResultCheckBox.Checked && (!string.IsNullOrEmpty(resultFolderTextBox.Text.Trim()) && !string.IsNullOrEmpty(resultFileTextBox.Text.Trim()) && resultFormatComboBox.SelectedIndex > -1)));
            // Same pattern as the result check, but without a format, because the report file has
            // only a folder and a name.
            _reportPanelDataDelegate = (() => reportCheckBox.Checked == false || (reportCheckBox.Checked && !string.IsNullOrEmpty(reportFolderTextBox.Text.Trim()) && !string.IsNullOrEmpty(reportFileTextBox.Text.Trim())));
            // The options page has only checkboxes, so any combination is valid.
            _optionsPanelDataDelegate = (() => true);

            // Loads the designer layout; all controls, event wirings and defaults such as the
            // checked "no proxy" and "exclude authentication" radios come from here.
            InitializeComponent();

            // Set button array images.
            var browseFolderImage = Images.Icons.GetImageFromResourceIcon("browseFiles");
            // Replaces the designer images with one shared icon for these three browse buttons.
            projectFileButton.Image = browseFolderImage;
            outputFolderButton.Image = browseFolderImage;
            resultFolderButton.Image = browseFolderImage;

            // Add wizard form steps.
            var i = 0;
            // Steps get consecutive StepIndex values 0 to 7 in the order added. OnNextHandler
            // relies on this order: index 1 is the output page and the last index is the command
            // page.
            WizardSteps.Add(new()
            {
                StepIndex = i++,
                StepPanel = projectPanel,
                StepData = _projectPanelDataDelegate,
                StepFocus = projectFileTextBox
            });
            WizardSteps.Add(new()
            {
                StepIndex = i++,
                StepPanel = outputPanel,
                StepData = _outputPanelDataDelegate,
                StepFocus = outputFolderTextBox
            });
            WizardSteps.Add(new()
            {
                StepIndex = i++,
                StepPanel = resultPanel,
                StepData = _resultPanelDataDelegate,
                StepFocus = exportResultCheckBox
            });
            WizardSteps.Add(new()
            {
                StepIndex = i++,
                StepPanel = reportPanel,
                StepData = _reportPanelDataDelegate,
                StepFocus = reportCheckBox
            });
            WizardSteps.Add(new()
            {
                StepIndex = i++,
                StepPanel = authenticationPanel,
                StepData = _authenticationPanelDataDelegate,
                StepFocus = excludeAuthenticationRadioButton
            });
            WizardSteps.Add(new()
            {
                StepIndex = i++,
                StepPanel = proxyPanel,
                StepData = _proxyPanelDataDelegate,
                StepFocus = noProxyRadioButton
            });
            WizardSteps.Add(new()
            {
                StepIndex = i++,
                StepPanel = optionsPanel,
                StepData = _optionsPanelDataDelegate,
                StepFocus = encryptPasswordsCheckBox
            });
            // Final step uses i without incrementing, so its index is 7, equal to
            // WizardSteps.Count - 1.
            WizardSteps.Add(new()
            {
                StepIndex = i,
                StepPanel = commandPanel,
                StepData = (() => true), // Last step - button always enabled
                StepFocus = commandTextBox
            });
            InitialFormText = FormStrings.commandLineWizardTitle;
            // Set together with the title before ShowPanel so the first page is shown with the
            // wizard fully configured.
            DisableButtonOnLastStep = true;

            // Initialize components form.
            ShowPanel();

            // Subscribed last, after all steps exist, because the handler reads WizardSteps.Count.
            OnNext += OnNextHandler;
        }

        /// <summary>
        /// Fills the output page only where the user has left a box empty, so values already typed
        /// survive moving back and forth. For project "C:\Projects\api.hmp" with no saved folder,
        /// this gives folder "C:\Projects" and file "api.hmex".
        /// </summary>
        private void HandleOutput(string projectFile)
        {
            if (string.IsNullOrEmpty(outputFolderTextBox.Text.Trim()))
            {
                // A folder remembered from an earlier command takes priority over the project's
                // own folder.
                if (!string.IsNullOrEmpty(ApplicationSettings.CommandLineWizardOutputFolder))
                {
                    outputFolderTextBox.Text = ApplicationSettings.CommandLineWizardOutputFolder;
                }
                else if (!string.IsNullOrEmpty(projectFile))
                {
                    // Output folder is the same as the project folder.
                    outputFolderTextBox.Text = Path.GetDirectoryName(projectFile);
                }
            }

            // The file name is derived only when a project path is known, because
            // Path.GetFileNameWithoutExtension needs one.
            if (!string.IsNullOrEmpty(projectFile) && string.IsNullOrEmpty(outputFileTextBox.Text.Trim()))
            {
                // Default file name has the same name if project file instead of project extension (if any) where the extension is replaced with the 'hmex' file extension.
                outputFileTextBox.Text = Path.GetFileNameWithoutExtension(projectFile) + ".hmex";
            }
        }

        // Save progress data when moving on to the next step in the wizard.
        private void OnNextHandler(object sender, int i)
        {
            // Configure output panel on the second step.
            if (i == 1)
            {
                // Runs when index 1 is reached, so defaults derive from the project path entered
                // on the first page.
                HandleOutput(projectFileTextBox.Text.Trim());
            }

            // If this is last step in the wizard then assemble valid command to be executed via command line interface.
            if (i == (WizardSteps.Count - 1))
            {
                // Passes every field regardless of whether its feature is enabled; the *Enabled
                // flags tell the builder which values apply. ResultFormat is the combo text, "XML"
                // or "JSON", or empty if nothing was selected.
                CommandLineBuilder commandLineBuilder = new()
                {
                    CommandLinePath = Application.StartupPath,
                    CommandLineExe = "HttpMaster.Command.exe",
                    ProjectFile = projectFileTextBox.Text.Trim(),
                    GroupEnabled = executeGroupItemsRadioButton.Checked,
                    Group = executeGroupItemsTextBox.Text.Trim(),
                    OutputFolder = outputFolderTextBox.Text.Trim(),
                    OutputFile = outputFileTextBox.Text.Trim(),
                    AuthenticationEnabled = includeAuthenticationRadioButton.Checked,
                    AuthenticationUsername = authenticationUsernameTextBox.Text.Trim(),
                    AuthenticationPassword = authenticationPasswordTextBox.Text.Trim(),
                    AuthenticationDomain = authenticationDomainTextBox.Text.Trim(),
                    ProxyEnabled = useProxyRadioButton.Checked,
                    ProxyAddress = proxyAddressTextBox.Text.Trim(),
                    ProxyAuthenticationEnabled = proxyAuthenticationCheckBox.Checked,
                    ProxyUsername = proxyUsernameTextBox.Text.Trim(),
                    ProxyPassword = proxyPasswordTextBox.Text.Trim(),
                    ProxyDomain = proxyDomainTextBox.Text.Trim(),
                    EncryptPasswords = encryptPasswordsCheckBox.Checked,
                    LoggingEnabled = loggingCheckBox.Checked,
                    ResultEnabled = exportResultCheckBox.Checked,
                    ResultFolder = resultFolderTextBox.Text.Trim(),
                    ResultFile = resultFileTextBox.Text.Trim(),
                    ResultFormat = resultFormatComboBox.Text,
                    ReportEnabled = reportCheckBox.Checked,
                    ReportFolder = reportFolderTextBox.Text.Trim(),
                    ReportFile = reportFileTextBox.Text.Trim()
                };
                // CreateCommand must run before CreatedCommand is read, since the property is read
                // only after this call.
                commandLineBuilder.CreateCommand();

                // Remember specified output folder and set command box text.
                ApplicationSettings.CommandLineWizardOutputFolder = outputFolderTextBox.Text.Trim();
                // Saving the folder here lets HandleOutput prefill it the next time the wizard
                // runs.
                commandTextBox.Text = commandLineBuilder.CreatedCommand;
            }
        }

        // Browse for the project file.
        private void projectFileButton_Click(object sender, EventArgs e)
        {
            // The dialog is disposed by the using block whether or not a file is chosen.
            using(var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = GlobalValues.ProjecFilestDialogFilter;
                // Start browsing from the last folder that is remembered (if it still exists).
                openFileDialog.InitialDirectory =
                        InputOutputUtils.GetOpenDialogFolder(ApplicationSettings.CommandLineWizardProjectFolder);
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    projectFileTextBox.Text = openFileDialog.FileName;
                    // Only the folder is stored, so the next browse starts where this file was
                    // found.
                    ApplicationSettings.CommandLineWizardProjectFolder =
                        Path.GetDirectoryName(openFileDialog.FileName);
                    projectFileTextBox.Focus();
                }
            }
        }

        // Browse for output folder.
        private void outputFolderButton_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the existing text untouched.
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    outputFolderTextBox.Text = folderBrowserDialog.SelectedPath;
                    outputFolderTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// Shows the proxy fields only while a proxy is chosen. The OK check is re-run directly
        /// because switching radio buttons changes validity without any text change.
        /// </summary>
        private void useProxyRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            proxyDataPanel.Visible = useProxyRadioButton.Checked;
            if (useProxyRadioButton.Checked)
            {
                proxyAddressTextBox.Focus();
            }

            proxyAddressTextBox_TextChanged(sender, e);
        }

        /// <summary>
        /// Revealing the credential fields makes username and password mandatory under the proxy
        /// check, so OK is recomputed here.
        /// </summary>
        private void proxyAuthenticationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            proxyAuthenticationPanel.Visible = proxyAuthenticationCheckBox.Checked;
            if (proxyAuthenticationCheckBox.Checked)
            {
                proxyUsernameTextBox.Focus();
            }

            proxyAddressTextBox_TextChanged(sender, e);
        }

        /// <summary>
        /// Handler is attached only to the "include" radio button; since the pair is exclusive,
        /// unchecking it also fires this and hides the panel again.
        /// </summary>
        private void includeAuthenticationRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            includeAuthenticationPanel.Visible = includeAuthenticationRadioButton.Checked;
            if (includeAuthenticationRadioButton.Checked)
            {
                authenticationUsernameTextBox.Focus();
            }

            authenticationUsernameTextBox_TextChanged(sender, e);
        }

        /// <summary>
        /// Uses the current step's check rather than a fixed one, so the same pattern works
        /// whichever page is shown.
        /// </summary>
        private void projectFileTextBox_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = GetStepDataDelegate().Invoke();
        }

        private void outputFolderTextBox_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = GetStepDataDelegate().Invoke();
        }

        /// <summary>
        /// Unlike its siblings, this evaluates the authentication check directly rather than the
        /// current step's. It also serves the password and domain boxes and the include radio
        /// button.
        /// </summary>
        private void authenticationUsernameTextBox_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = _authenticationPanelDataDelegate.Invoke();
        }

        /// <summary>
        /// Shared by the address, username, password and domain boxes of the proxy page.
        /// </summary>
        private void proxyAddressTextBox_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = GetStepDataDelegate().Invoke();
        }

        /// <summary>
        /// Copies the generated command exactly as shown in the read-only box.
        /// </summary>
        private void copyButton_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(commandTextBox.Text);
        }

        /// <summary>
        /// When ticked, it fills empty fields with defaults: the output folder, "result.txt" and
        /// the first format, "XML". Those assignments raise their own change events. The final
        /// re-check also covers unticking, which makes the page valid again.
        /// </summary>
        private void exportResultCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            resultFilePanel.Visible = exportResultCheckBox.Checked;
            if (exportResultCheckBox.Checked)
            {
                if (string.IsNullOrWhiteSpace(resultFolderTextBox.Text))
                {
                    resultFolderTextBox.Text = outputFolderTextBox.Text;
                }
                if (string.IsNullOrWhiteSpace(resultFileTextBox.Text))
                {
                    resultFileTextBox.Text = "result.txt";
                }
                resultFileTextBox.Focus();
                // Selecting index 0 keeps the result check from failing only because no format is
                // chosen.
                if (resultFormatComboBox.SelectedIndex == -1)
                {
                    resultFormatComboBox.SelectedIndex = 0;
                }
            }
            okButton.Enabled = GetStepDataDelegate().Invoke();
        }

        private void resultFolderButton_Click(object sender, EventArgs e)
        {
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    resultFolderTextBox.Text = folderBrowserDialog.SelectedPath;
                    resultFolderTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// Folder, file and format handlers all re-run the current step's check, which includes
        /// each of these fields.
        /// </summary>
        private void resultFolderTextBox_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = GetStepDataDelegate().Invoke();
        }

        private void resultFileTextBox_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = GetStepDataDelegate().Invoke();
        }

        private void resultFormatComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            okButton.Enabled = GetStepDataDelegate().Invoke();
        }

        /// <summary>
        /// Reveals the group name box only for group execution, then re-checks, since choosing
        /// group mode with an empty name must disable OK.
        /// </summary>
        private void executeGroupItemsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            executeGroupItemsPanel.Visible = executeGroupItemsRadioButton.Checked;
            if (executeGroupItemsRadioButton.Checked)
            {
                executeGroupItemsTextBox.Focus();
            }
            executeGroupItemsTextBox_TextChanged(sender, e);
        }

        private void executeGroupItemsTextBox_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = GetStepDataDelegate().Invoke();
        }

        /// <summary>
        /// Mirrors the result handler: defaults to the output folder and "report.pdf" when empty,
        /// then recomputes OK for both ticking and unticking.
        /// </summary>
        private void reportCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            reportFilePanel.Visible = reportCheckBox.Checked;
            if (reportCheckBox.Checked)
            {
                if (string.IsNullOrWhiteSpace(reportFolderTextBox.Text))
                {
                    reportFolderTextBox.Text = outputFolderTextBox.Text;
                }
                if (string.IsNullOrWhiteSpace(reportFileTextBox.Text))
                {
                    reportFileTextBox.Text = "report.pdf";
                }
                reportFileTextBox.Focus();
            }
            okButton.Enabled = GetStepDataDelegate().Invoke();
        }

        /// <summary>
        /// Same dialog flow as the other folder browsers; the chosen path replaces the folder text,
        /// which triggers the report check.
        /// </summary>
        private void reportFolderButton_Click(object sender, EventArgs e)
        {
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    reportFolderTextBox.Text = folderBrowserDialog.SelectedPath;
                    reportFolderTextBox.Focus();
                }
            }
        }

        private void reportFolderTextBox_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = GetStepDataDelegate().Invoke();
        }

        private void reportFileTextBox_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = GetStepDataDelegate().Invoke();
        }
    }
}
