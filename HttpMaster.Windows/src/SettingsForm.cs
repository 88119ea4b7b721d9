using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows
{
    /// <summary>
    /// The options: the settings in groups, each group a page of fields. The fields edit a copy of
    /// the settings, which replaces the values in AppData.ApplicationSettings on OK.
    /// </summary>
    public class SettingsForm : BaseModalForm
    {
        /// <summary>
        /// These indexes follow the order of Groups; reordering the list means changing them too.
        /// </summary>
        internal const int GeneralGroupIndex = 0;
        internal const int TabsGroupIndex = 1;
        internal const int RequestGroupIndex = 2;
        internal const int DataViewGroupIndex = 3;
        internal const int ProxyGroupIndex = 4;
        internal const int CurlGroupIndex = 5;
        internal const int ExecutionGroupIndex = 6;
        internal const int OpenApiGroupIndex = 7;

        /// <summary>
        /// The settings of each group, in the order the pages are offered.
        /// </summary>
        private static readonly List<Tuple<string, string[]>> Groups = new List<Tuple<string, string[]>>
        {
            Tuple.Create(FormStrings.generalTitle, new[] { nameof(Settings.ShowWelcomeForm), nameof(Settings.OpenLastProject), nameof(Settings.CheckUpdatesAtStartup), nameof(Settings.EditWarning), nameof(Settings.ConfirmExecution), nameof(Settings.SelectLastRequestItem), nameof(Settings.OpenManageExecutionGroupsWindow), nameof(Settings.OldProjectWarning), nameof(Settings.CompactNewProject), nameof(Settings.DefaultEncoding), nameof(Settings.DefaultTimeout) }),
            Tuple.Create(FormStrings.tabsSettings, new[] { nameof(Settings.ShowTabCloseButton), nameof(Settings.CloseTabOnDoubleClick), nameof(Settings.CloseTabOnMiddleClick), nameof(Settings.ReorderTabs) }),
            Tuple.Create(FormStrings.requestAndResponseSettings, new[] { nameof(Settings.BasicRequestAllowRedirect), nameof(Settings.BasicRequestKeepAlive), nameof(Settings.BasicRequestAutomaticDecompression), nameof(Settings.BasicRequestExactProtocolVersion), nameof(Settings.BasicRequestTimeout), nameof(Settings.DefaultRequestContentType), nameof(Settings.WordWrapExecutionData), nameof(Settings.ShowValidationDesigner) }),
            Tuple.Create(FormStrings.managePrettyViewColors, new[] { nameof(Settings.DefaultViewer), nameof(Settings.DefaultRequestViewer), nameof(Settings.DefaultViewerUnrecognizedOnly), nameof(Settings.ViewerLineNumbers), nameof(Settings.ViewerCodeFolding), nameof(Settings.ViewerIndentationGuides), nameof(Settings.DataFontType), nameof(Settings.DataFontSize) }),
            Tuple.Create(FormStrings.proxySettings, new[] { nameof(Settings.ProxyEnabled), nameof(Settings.ProxyAddress), nameof(Settings.BypassProxyForLocal), nameof(Settings.ProxyAuthenticationScheme), nameof(Settings.ProxyUserName), nameof(Settings.ProxyPassword), nameof(Settings.ProxyDomain) }),
            Tuple.Create(FormStrings.curlSettings, typeof(Settings).GetProperties().Where(x => x.Name.StartsWith("Curl", StringComparison.Ordinal)).Select(x => x.Name).ToArray()),
            Tuple.Create(FormStrings.executionSettings, new[] { nameof(Settings.ExecutionOrderType), nameof(Settings.EnsureExecutingItemVisible), nameof(Settings.PlayExecutionStop), nameof(Settings.DisableCompareWindowTabSync), nameof(Settings.ExecutionFolder) }),
            Tuple.Create(FormStrings.openApiSettings, new[] { nameof(Settings.SwaggerExcludeExisting), nameof(Settings.SwaggerSelectExisting), nameof(Settings.SwaggerPreventDuplicateOperationId) })
        };

        /// <summary>
        /// Fields are made only for the pages opened, so OK writes only the settings of those pages
        /// and leaves the rest as they were.
        /// </summary>
        private readonly Dictionary<PropertyInfo, Control> _fields = new Dictionary<PropertyInfo, Control>();
        private readonly Dictionary<PrettyFormatStyleItem, Control> _colorFields = new Dictionary<PrettyFormatStyleItem, Control>();
        private ThemedListBox groupListBox;
        private ThemedPanel groupPanel;

        public SettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The page shown first; it is remembered for the next opening.
        /// </summary>
        public int SelectedGroup { get; set; }

        public void FillData()
        {
            foreach (var group in Groups)
            {
                groupListBox.Items.Add(group.Item1);
            }

            // Chosen once the form is laid out: under Mono a list box still at its first small
            // height scrolls a lower page into view for good, and the first pages can no longer
            // be reached with the mouse.
            Shown += (_, _) => groupListBox.SelectedIndex = SelectedGroup >= 0 && SelectedGroup < Groups.Count ? SelectedGroup : 0;
            okButton.Enabled = true;
        }

        private void groupListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, for example while the items change, the page stays as it is.
            if (groupListBox.SelectedIndex < 0)
            {
                return;
            }

            AppData.LastSelectedSettingGroup = groupListBox.SelectedIndex;
            // The page left is not laid out again as its fields move to the new page (under Mono a
            // checkbox after a label whose field had gone failed, as on the curl and proxy pages).
            foreach (Control page in groupPanel.Controls)
            {
                page.SuspendLayout();
            }

            // Clear detaches without disposing, so the cached fields can be placed again with
            // their edits kept; the labels are made anew.
            groupPanel.Controls.Clear();

            // The layout sizes itself and is docked to the top, so a long page grows and the
            // scrolling groupPanel scrolls it.
            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(10) };
            foreach (var propertyName in Groups[groupListBox.SelectedIndex].Item2)
            {
                var property = typeof(Settings).GetProperty(propertyName);
                if (!_fields.TryGetValue(property, out var field))
                {
                    field = CreateField(property);
                    _fields.Add(property, field);
                }

                // A checkbox carries its own text and spans both columns; any other field gets a
                // label in the first column.
                if (field is CheckBox)
                {
                    layout.Controls.Add(field);
                    layout.SetColumnSpan(field, 2);
                }
                else
                {
                    layout.Controls.Add(new ThemedLabel { Text = GetFieldText(property), AutoSize = true, Anchor = AnchorStyles.Left });
                    layout.Controls.Add(field);
                }
            }

            // The colour fields appear only on the data view page, after its settings.
            if (groupListBox.SelectedIndex == DataViewGroupIndex)
            {
                AddColorFields(layout);
            }

            groupPanel.Controls.Add(layout);
        }

        /// <summary>
        /// A field for each colour of the pretty views (e.g. "json string"), as an HTML colour.
        /// </summary>
        private void AddColorFields(TableLayoutPanel layout)
        {
            new PrettyViewStyleManager().PreparePrettyFormatStyles();
            foreach (var style in AppData.ApplicationSettings.PrettyFormatStyles)
            {
                foreach (var styleItem in style.PrettyFormatStyleItems)
                {
                    if (!_colorFields.TryGetValue(styleItem, out var field))
                    {
                        field = new ThemedTextBox { Text = styleItem.Color, Width = 100 };
                        _colorFields.Add(styleItem, field);
                    }

                    layout.Controls.Add(new ThemedLabel { Text = style.Format + " " + styleItem.Type, AutoSize = true, Anchor = AnchorStyles.Left });
                    layout.Controls.Add(field);
                }
            }
        }

        /// <summary>
        /// The field's text: the form string named like the setting, else the setting's name in
        /// words (CloseTabOnDoubleClick gives "Close tab on double click").
        /// </summary>
        private static string GetFieldText(PropertyInfo property)
        {
            var key = char.ToLowerInvariant(property.Name[0]) + property.Name.Substring(1);
            var text = TextManager.GetFormString(key);
            if (!string.IsNullOrEmpty(text))
            {
                return text;
            }

            // A capital gets a space only after a lowercase letter or digit, so a run of capitals
            // stays joined: "XMLData" gives "Xmldata".
            var words = Regex.Replace(property.Name, "(?<=[a-z0-9])([A-Z])", " $1").ToLowerInvariant();
            return char.ToUpperInvariant(words[0]) + words.Substring(1);
        }

        private Control CreateField(PropertyInfo property)
        {
            var settings = AppData.ApplicationSettings;
            var value = property.GetValue(settings, null);

            if (property.PropertyType == typeof(bool))
            {
                return new ThemedCheckBox { Text = GetFieldText(property), Checked = (bool)value, AutoSize = true };
            }

            if (property.PropertyType.IsEnum)
            {
                var comboBox = new ThemedComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
                comboBox.Items.AddRange(Enum.GetNames(property.PropertyType).Distinct().Cast<object>().ToArray());
                comboBox.SelectedItem = Enum.GetName(property.PropertyType, value);
                return comboBox;
            }

            if (property.Name == nameof(Settings.DefaultEncoding))
            {
                var encodingComboBox = new EncodingComboBox { Width = 200 };
                encodingComboBox.FillComboBox();
                // The value is taken when the field is made, and the selection is set once the
                // handle exists.
                encodingComboBox.HandleCreated += (_, _) => encodingComboBox.SelectedValue = value;
                return encodingComboBox;
            }

            if (property.Name == nameof(Settings.ProxyAuthenticationScheme))
            {
                var comboBox = new ThemedComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
                comboBox.Items.Add(string.Empty);
                comboBox.Items.AddRange(GlobalValues.AuthenticationCredentials.Select(x => (object)x.Name).ToArray());
                // A null scheme, or one not among the credentials, shows the empty entry, and OK
                // then saves an empty string.
                comboBox.SelectedItem = comboBox.Items.Contains(value ?? string.Empty) ? value ?? string.Empty : string.Empty;
                return comboBox;
            }

            if (property.Name == nameof(Settings.ExecutionOrderType))
            {
                var comboBox = new ThemedComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
                comboBox.Items.AddRange(new object[] { FormStrings.currentOrderExecutionType, FormStrings.specifiedOrderExecutionType });
                // Only a stored 2 shows the second entry; anything else shows the first and is
                // saved back as 1.
                comboBox.SelectedIndex = (int)value == 2 ? 1 : 0;
                return comboBox;
            }

            // Current culture is used here and in OkClick, so a number shown as "1,5" under a
            // comma culture reads back the same.
            var text = value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
            if (property.Name == nameof(Settings.ProxyPassword) && !string.IsNullOrEmpty(text))
            {
                // The password is kept encrypted and shown decrypted in a masked box; an empty one
                // is not decrypted.
                text = EncryptionUtils.Decrypt(text);
            }

            return new ThemedTextBox
            {
                Text = text,
                Width = 300,
                UseSystemPasswordChar = property.Name == nameof(Settings.ProxyPassword)
            };
        }

        /// <summary>
        /// Every field shown is checked first; a value that does not fit its setting keeps the form
        /// open. Then the settings take the values, the proxy password encrypted.
        /// </summary>
        protected override void OkClick()
        {
            // Values are gathered first, so a field that fails leaves every setting unchanged.
            var values = new Dictionary<PropertyInfo, object>();
            foreach (var field in _fields)
            {
                var property = field.Key;
                object value;
                switch (field.Value)
                {
                    case CheckBox checkBox:
                        value = checkBox.Checked;
                        break;
                    // This case comes before the general combo cases: ExecutionOrderType is an
                    // int, stored as 1 or 2, and Enum.Parse would fail on it.
                    case ComboBox comboBox when property.Name == nameof(Settings.ExecutionOrderType):
                        value = comboBox.SelectedIndex == 1 ? 2 : 1;
                        break;
                    case EncodingComboBox encodingComboBox:
                        // With no selection, the current default encoding is kept.
                        value = encodingComboBox.SelectedValue?.ToString() ?? AppData.ApplicationSettings.DefaultEncoding;
                        break;
                    // A string combo, the proxy scheme, saves its text; the empty entry saves an
                    // empty string.
                    case ComboBox comboBox when property.PropertyType == typeof(string):
                        value = comboBox.SelectedItem?.ToString() ?? string.Empty;
                        break;
                    case ComboBox comboBox:
                        value = Enum.Parse(property.PropertyType, comboBox.SelectedItem.ToString());
                        break;
                    default:
                        var text = field.Value.Text.Trim();
                        if (property.PropertyType == typeof(string))
                        {
                            // Only a non-empty password is encrypted; an empty one is stored
                            // empty, matching the check in CreateField.
                            value = property.Name == nameof(Settings.ProxyPassword) && text.Length > 0 ? EncryptionUtils.Encrypt(text) : text;
                            break;
                        }

                        try
                        {
                            // The text is converted with the culture used to show it; a value that
                            // does not parse names the field and keeps the form open with nothing
                            // saved.
                            value = Convert.ChangeType(text, property.PropertyType, CultureInfo.CurrentCulture);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(Messages.invalidSpecifiedValue + Environment.NewLine + GetFieldText(property), "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            field.Value.Focus();
                            return;
                        }

                        break;
                }

                values.Add(property, value);
            }

            // Colours are checked before anything is written, so one bad colour saves nothing
            // either. An empty text gives Color.Empty rather than an error and is saved empty.
            foreach (var colorField in _colorFields)
            {
                try
                {
                    ColorTranslator.FromHtml(colorField.Value.Text.Trim());
                }
                catch (Exception)
                {
                    MessageBox.Show(Messages.invalidSpecifiedValue + Environment.NewLine + colorField.Key.Type, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            foreach (var value in values)
            {
                // The values are written straight into AppData.ApplicationSettings by reflection,
                // only after every check has passed.
                value.Key.SetValue(AppData.ApplicationSettings, value.Value, null);
            }

            foreach (var colorField in _colorFields)
            {
                // The colour is saved trimmed, as it was checked above.
                colorField.Key.Color = colorField.Value.Text.Trim();
            }

            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            groupListBox = new ThemedListBox();
            groupPanel = new ThemedPanel();
            controlGroupBox.SuspendLayout();
            SuspendLayout();
            okButton.Size = new System.Drawing.Size(87, 29);
            cancelButton.Size = new System.Drawing.Size(87, 29);
            // 
            // groupListBox
            // 
            groupListBox.Dock = DockStyle.Left;
            groupListBox.IntegralHeight = false;
            groupListBox.Name = "groupListBox";
            groupListBox.Width = 220;
            groupListBox.SelectedIndexChanged += new EventHandler(groupListBox_SelectedIndexChanged);
            // 
            // groupPanel
            // 
            groupPanel.AutoScroll = true;
            groupPanel.Dock = DockStyle.Fill;
            groupPanel.Name = "groupPanel";
            // 
            // controlGroupBox
            // 
            controlGroupBox.Controls.Add(groupPanel);
            controlGroupBox.Controls.Add(groupListBox);
            // 
            // SettingsForm
            // 
            ClientSize = new System.Drawing.Size(800, 560);
            Name = "SettingsForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Options";
            controlGroupBox.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
