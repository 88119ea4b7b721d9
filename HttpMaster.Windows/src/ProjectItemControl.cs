/*
 * Edits one project request item across four tabs. FillUiFromData copies the item held by the
 * ProjectItemManager into the controls. SaveItem writes them back through FillDataFromUi, checks
 * them with DataValidator and lets the manager record the change. Most inputs send their change
 * events to itemNameTextBox_TextChanged, which sets IsDirty and raises ItemChange for user edits
 * only. ActiveProject must be set before the fill, menu and save methods, because they read the
 * project's parameters, validations, chainings and headers. The validation rule is edited as a
 * grid or as expression text, converted by ValidationRuleManager on each switch; other requests go
 * to the host as events.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Engine;
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Data;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;

#endregion

namespace HttpMaster.Windows
{
    /// <summary>
    /// A UserControl that a host form creates, feeds with a project and an item, and listens to
    /// through the events below; it performs no execution or persistence itself.
    /// </summary>
    public class ProjectItemControl : UserControl
    { 
        #region variables

        /// <summary>
        /// Menus of the project's parameters, validations and chainings, built by
        /// CreateDynamicDataList. Each is null when the project has none of that kind, and
        /// OpenItemListHandler then shows a tooltip instead.
        /// </summary>
        private ContextMenuStrip _dynamicParameterContextMenu;
        private ContextMenuStrip _validationContextMenu;
        private ContextMenuStrip _chainingContextMenu;
        /// <summary>
        /// Built once in the constructor from the validation operators, so unlike the three menus
        /// above it does not follow project changes.
        /// </summary>
        private readonly ContextMenuStrip _validationOperatorContextMenu;
        /// <summary>
        /// Set only through ActiveProject; almost every method reads it, so it must be assigned
        /// before filling, saving or building menus.
        /// </summary>
        private Project _project;
        /// <summary>
        /// True while the grid (designer) view of the validation rule is shown, false for the
        /// expression text view. FillUiFromData takes it from the application settings and the
        /// switch button toggles it; it decides which refresh method acts and how FillDataFromUi
        /// reads the rule.
        /// </summary>
        private bool _validationDesignerVisible;

        /// <summary>
        /// Owns the ProjectItem being edited and the project it belongs to; ActiveProjectItem and
        /// SaveItem work through it.
        /// </summary>
        private readonly ProjectItemManager _projectItemManager = new ProjectItemManager();
        /// <summary>
        /// Kept so IsExecutionOpen can disable the button that executes or opens the item.
        /// </summary>
        private readonly RequestItemContextButton _itemContextButton;
        private bool _isExecutionOpen;

        #endregion

        #region controls

        private IContainer components;
        private GroupBox requestDataGroupBox;
        private ComboBox httpMethodComboBox;
        private Label label2;
        private GroupBox urlGroupBox;
        private AppHelpButton appendGlobalQueryStringHelp;
        private AppHelpButton projectItemUrlHelp;
        private CheckBox appendGlobalQueryStringCheckbox;
        private RadioButton globalUrlOnlyRadioButton;
        private RadioButton relativeUrlRadioButton;
        private RadioButton absoluteUrlRadioButton;
        private AppDynamicTextBox itemUrlTextBox;
        private Label label1;
        private GroupBox nameGroupBox;
        private TextBox itemNameTextBox;
        private Label label3;
        private AppDynamicDataHintBox urlHintBox;
        private GroupBox urlTypeGroupBox;
        private AppTabControl projectItemTabControl;
        private ThemedTabPage generalTabPage;
        private ThemedTabPage advancedTabPage;
        private GroupBox authenticationGroup;
        private CheckBox useAuthenticationCheckbox;
        private GroupBox percentEncodingGroup;
        private RadioButton percentEncodeProjectRadioButton;
        private RadioButton percentEncodeAlwaysRadioButton;
        private RadioButton percentEncodeNeverRadioButton;
        private GroupBox cookiesGroup;
        private CheckBox includeCookiesCheckbox;
        private ThemedTabPage validationsTabPage;
        private RadioButton defaultValidationRadioButton;
        private RadioButton customValidationRadioButton;
        private AppHelpButton defaultValidationHelp;
        private AppHelpButton customValidationHelp;
        private DataGridView validationGrid;
        private AppToolStrip validationToolStrip;
        private AppToolStripButton addValidationButton;
        private AppToolStripButton deleteValidationButton;
        private Panel validationsRightPanel;
        private Panel validationsLeftPanel;
        private Panel validationsTopPanel;
        private Panel postPanel;
        private DataGridViewComboBoxColumn operatorColumn;
        private DataGridViewComboBoxColumn validationColumn;
        private AppActionToolStrip urlActionButton;
        private ThemedTabPage headersTabPage;
        private Panel headersTopPanel;
        private RadioButton includeSelectedHeadersRadioButton;
        private RadioButton excludeAllHeadersRadioButton;
        private RadioButton includeAllHeadersRadioButton;
        private Panel headersRightPanel;
        private CheckedListBox headersCheckedListBox;
        private Panel headersLeftPanel;
        private Panel headersBottomPanel;
        private Label label6;
        private AppDynamicTextBox headersTextBox;
        private AppActionToolStrip headersActionButton;
        private AppDynamicDataHintBox headersHintBox;
        private AppDynamicTextBox validationTextBox;
        private ToolStripSeparator toolStripSeparator1;
        private AppToolStripButton switchValidationViewButton;
        private AppToolStripButton openValidationListButton;
        private ToolStripSeparator toolStripSeparator2;
        private AppToolStripButton showExpressionInfoButton;
        private AppHelpButton validationRuleHelp;
        private AppDynamicDataHintBox validationHintBox;
        private Panel validationExpressionViewPanel;
        private Label label7;
        private UploadDataControl uploadDataControl;
        private AppHelpButton additionalRequestHeadersHelp;
        private AppToolStripButton defineValidationButton;
        private AppHelpButton includeAuthenticationDataItemHelp;
        private AppHelpButton includeCookiesHelp;
        private GroupBox commandLineGroup;
        private CheckBox includeWithCommandLine;
        private AppToolStripButton openOperatorListButton;
        private ToolStripSeparator operatorsSeparator;
        private TextBox cookiesTextBox;
        private Label label5;
        private Panel cookiesBottomPanel;
        private Panel cookiesTopPanel;
        private CheckBox includeWithHttpMaster;
        private AppHelpButton ignoreExecutionHelp;
        private AppButton manageProjectHeadersButton;
        #endregion

        #region user defined evets

        /// <summary>
        /// Raised by itemNameTextBox_TextChanged after a user edit, right after IsDirty is set.
        /// </summary>
        public event EventHandler ItemChange;
        public event EventHandler ProjectChange;
        /// <summary>
        /// Raised when Enter is pressed in a control tagged "trigger_enter" and when the context
        /// button's ApplyChanges fires, so both take the same path in the host.
        /// </summary>
        public event EventHandler EnterKey;
        /// <summary>
        /// The Define* events are raised when the user asks to create a project object in place;
        /// the sender is the control that asked.
        /// </summary>
        public event EventHandler DefineParameter;
        public event EventHandler DefineValidation;
        public event EventHandler DefineChaining;
        public event EventHandler DefineHeader;
        public event EventHandler DefineUrlData;
        public event EventHandler DefineCertificate;
        public event EventHandler DefineUrlEncoding;
        public event EventHandler CreateCurlCommand;
        // true: pure execution (Execute) / execute at once (OpenInBasic)
        public event EventHandler<bool> Execute;
        public event EventHandler<bool> OpenInBasic;

        #endregion

        #region constructor

        /// <summary>
        /// Upload data actions are created after IsProjectItem is set, and the action buttons are
        /// created after their Hide flags are set, so those settings take effect.
        /// </summary>
        public ProjectItemControl()
        {
            // Must come first: every control field used below is created inside
            // InitializeComponent.
            InitializeComponent();

            uploadDataControl.IsProjectItem = true;
            validationTextBox.ValidationField = true;

            uploadDataControl.CreateActions();

            // subscribe to list of predefined dynamic data click
            itemUrlTextBox.OpenItemList += OpenItemListHandler;
            // Each dynamic text box, and the upload data control, asks for a placeholder list
            // through the one shared handler, which picks the menu by the requested type.
            headersTextBox.OpenItemList += OpenItemListHandler;
            validationTextBox.OpenItemList += OpenItemListHandler;
            uploadDataControl.OpenItemList += OpenItemListHandler;
            // Wired here rather than in InitializeComponent; it shows operator and validation
            // names in cells that store ids.
            validationGrid.CellFormatting += validationGrid_CellFormatting;

            // A change of upload data counts as an item edit, as the handler's own comment
            // explains.
            uploadDataControl.UploadDataChanged += UploadDataChangedHandler;

            // subscribe to open parse form event
            uploadDataControl.OpenParseForm += OpenParseFormHandler;

            // subscribe to upload data project change event
            uploadDataControl.ProjectChange += ProjectChangeHandler;

            addValidationButton.Image = Icons.GetImageFromResourceIcon("add");
            deleteValidationButton.Image = Icons.GetImageFromResourceIcon("delete");
            switchValidationViewButton.Image = Icons.GetImageFromResourceIcon("switchValidationView");
            openValidationListButton.Image = Icons.GetImageFromResourceIcon("validation");
            openOperatorListButton.Image = Icons.GetImageFromResourceIcon("operator");
            defineValidationButton.Image = Icons.GetImageFromResourceIcon("validationDefine");
            showExpressionInfoButton.Image = Icons.GetImageFromResourceIcon("info");

            // create validation operator context menu
            _validationOperatorContextMenu = new ContextMenuStrip();
            // Only operators flagged MenuShow are offered. Each item's Tag carries the operator
            // name, which DynamicDataMenuOnClick inserts without the braces it puts around other
            // placeholders.
            foreach (var operatorType in GlobalValues.ValidationOperators.Where(x => x.MenuShow))
            {

                var operatorTypeMenuItem = new AppDynamicDataToolStripMenuItem
                                               {
                                                   Text = operatorType.Name,
                                                   Tag = operatorType.Name,
                                                   Image = Icons.GetImageFromResourceIcon("operator"),
                                                   DynamicDataType = GlobalValues.DynamicDataTypeEnum.ValidationOperator
                                               };
                operatorTypeMenuItem.Click += DynamicDataMenuOnClick;
                _validationOperatorContextMenu.Items.Add(operatorTypeMenuItem);
            }

            // disable validation controls by default, subsequent change of the Validation Rule radiobuttons will take care for that
            validationGrid.Enabled = false;
            validationToolStrip.Enabled = false;

            // if ProjectItemChangeHandler will be subscribed to the TextChanged event of the following controls it caused infinite loop
            // despite the fact that sender argument is checked to determine if change process is initiated by user action (instead of programatic/automatic)
            // this solutions is to subscribe to KeyDown and TextChanged of these controls and set Tag to "trigger_enter"
            // now EnterKey event is fired from ProcessCmdKey and sender control is tested if it has Tag set to "trigger_enter"
            itemNameTextBox.Tag = "trigger_enter";
            itemUrlTextBox.Tag = "trigger_enter";
            httpMethodComboBox.Tag = "trigger_enter";

            // The URL box gets no parse-form, default-value, file-browse or chaining actions;
            // AssociatedTextBox is also set before CreateActions so the actions know their target.
            urlActionButton.HideParseForm = true;
            urlActionButton.HideDefaultValue = true;
            urlActionButton.HideBrowseFiles = true;
            urlActionButton.HideChainings = true;
            urlActionButton.AssociatedTextBox = itemUrlTextBox;
            urlActionButton.CreateActions();

            // The headers box has the same reduced set of actions; IgnoreLineBreaks is set only
            // here, for this multi-line box.
            headersActionButton.HideParseForm = true;
            headersActionButton.HideDefaultValue = true;
            headersActionButton.HideBrowseFiles = true;
            headersActionButton.IgnoreLineBreaks = true;
            headersActionButton.HideChainings = true;
            headersActionButton.AssociatedTextBox = headersTextBox;
            headersActionButton.CreateActions();

            

            // the item's action button (execute, open as basic request, curl, apply) beside its name
            itemNameTextBox.Width -= 28;
            // The name box is 28 pixels narrower, and the button sits 4 pixels to its right and 1
            // pixel higher. Anchored top-right, it keeps that place when the group box resizes.
            var itemContextButton = new RequestItemContextButton { ItemControl = this, Left = itemNameTextBox.Right + 4, Top = itemNameTextBox.Top - 1, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            // Execute carries false for a normal run and true for a pure run; OpenInBasic is
            // always raised with false from this button.
            itemContextButton.Execute += (s, e) => Execute?.Invoke(this, false);
            itemContextButton.ExecutePure += (s, e) => Execute?.Invoke(this, true);
            itemContextButton.OpenAsBasicRequest += (s, e) => OpenInBasic?.Invoke(this, false);
            itemContextButton.CreateCurlCommand += (s, e) => CreateCurlCommand?.Invoke(this, e);
            itemContextButton.ApplyChanges += (s, e) => EnterKey?.Invoke(this, e);
            nameGroupBox.Controls.Add(itemContextButton);
            _itemContextButton = itemContextButton;

            // remember tpe of the tab control that was open last time (Headers, Vaildations etc)
            if (AppData.SelectedProjectItemTab != null)
                projectItemTabControl.SelectedIndex = (int)AppData.SelectedProjectItemTab;
        }

        #endregion

        #region file menu event handlers

        /// <summary>
        /// Passes the upload data control's project-change notification on unchanged, keeping its
        /// sender and arguments.
        /// </summary>
        private void ProjectChangeHandler(object sender, EventArgs eventArgs)
        {
            if (ProjectChange != null)
            {
                ProjectChange(sender, eventArgs);
            }
        }

        /// <summary>
        /// The parse form starts from the URL the item would request. GetInitialUrl returns an
        /// empty string when no absolute URL can be built.
        /// </summary>
        private void OpenParseFormHandler(object sender, ParseFormEventArgs eventArgs)
        {
            eventArgs.InitialUrl = GetInitialUrl();
        }

        #endregion

        #region custom event handlers
        
        private void UploadDataChangedHandler(object sender, EventArgs eventArgs)
        {
            // read call on the method that takes care about item change events to force enabling of the Save button
            // just in case user loads new data without changing other fields in Item tab (so the Save button is disabled)
            itemNameTextBox_TextChanged(sender, eventArgs);
        }

        #endregion

        #region public fields

        // indicate if this items is being added or edited
        public bool IsDirty { get; set; }

        /// <summary>
        /// While an execution window is open the item cannot be executed or opened from its tab.
        /// </summary>
        public bool IsExecutionOpen
        {
            // Setting this to true disables the item's context button, and setting it to false
            // enables it again.
            get { return _isExecutionOpen; }
            set
            {
                _isExecutionOpen = value;
                _itemContextButton.Enabled = !value;
            }
        }

        /// <summary>
        /// Display group a new item is created in (null: none).
        /// </summary>
        public string DisplayGroup { get; set; }

        #endregion

        #region public functions

        /// <summary>
        /// Puts the caret in the item name box, the first field of the General tab.
        /// </summary>
        internal void SetFocus()
        {
            itemNameTextBox.Focus();
        }

        /// <summary>
        /// Chooses the menu that matches the requested dynamic data type and shows it 20 pixels
        /// right of and below the cursor, relative to the asking text box. Operators have no
        /// display name here, because their menu always exists.
        /// </summary>
        private void OpenItemListHandler(object sender, OpenItemListEventArgs eventArgs)
        {
            // cast the sender to a textbox
            var currentTextBox = (AppDynamicTextBox)sender;

            // initialize variables local to this method
            var itemName = string.Empty;
            ContextMenuStrip menuItems = null;           

            // switch going on dynamic data type being requested
            switch (eventArgs.DynamicDataType)
            {
               case GlobalValues.DynamicDataTypeEnum.Parameter:
                    itemName = FormStrings.parameters;
                    menuItems = _dynamicParameterContextMenu;
                    break;
               case GlobalValues.DynamicDataTypeEnum.Validation:
                    itemName = FormStrings.validations;
                    menuItems = _validationContextMenu;
                    break;
               case GlobalValues.DynamicDataTypeEnum.Chaining:
                    itemName = FormStrings.chainings;
                    menuItems = _chainingContextMenu;
                    break;
               case GlobalValues.DynamicDataTypeEnum.ValidationOperator:
                    menuItems = _validationOperatorContextMenu;
                    break;
            }

            // A missing menu means the project had nothing of that kind when CreateDynamicDataList
            // last ran. For example, with no chainings the user sees noDynamicDataToolTip
            // formatted with the chainings name, shown for 5000 ms at the same offset.
            if (menuItems == null)
            {
                var userTip = new ToolTip();
                userTip.Show(string.Format(FormStrings.noDynamicDataToolTip, itemName),
                             sender as Control, eventArgs.CursorPosition.X + 20, eventArgs.CursorPosition.Y + 20, 5000);
                return;
            }

            menuItems.Show(currentTextBox, eventArgs.CursorPosition.X + 20, eventArgs.CursorPosition.Y + 20);
        }

        /// <summary>
        /// Creates the context menu listing the project's dynamic data of the given type.
        /// </summary>
        public void CreateDynamicDataList(GlobalValues.DynamicDataTypeEnum dynamicDataType)
        {
            // MainForm asks for the lists by their plural names
            if (dynamicDataType == GlobalValues.DynamicDataTypeEnum.Parameters) dynamicDataType = GlobalValues.DynamicDataTypeEnum.Parameter;
            if (dynamicDataType == GlobalValues.DynamicDataTypeEnum.Validations) dynamicDataType = GlobalValues.DynamicDataTypeEnum.Validation;
            if (dynamicDataType == GlobalValues.DynamicDataTypeEnum.Chainings) dynamicDataType = GlobalValues.DynamicDataTypeEnum.Chaining;

            // initialize control local variables
            var dataExist = false;
            ContextMenuStrip dynamicObject = null;

            // switch going on DynamicDataTypeEnum
            switch (dynamicDataType)
            {
                case GlobalValues.DynamicDataTypeEnum.Parameter:
                    dataExist = (_project.DynamicParameters.Count > 0);
                    break;
                case GlobalValues.DynamicDataTypeEnum.Validation:
                    dataExist = (_project.Validations.Count > 0);
                    break;
                case GlobalValues.DynamicDataTypeEnum.Chaining:
                    dataExist = (_project.Chainings.Count > 0);
                    break;
            }

            // When the project has none of this kind, dynamicObject stays null and the final
            // switch clears the stored menu. Once the last parameter is deleted, asking for
            // parameters therefore shows the tooltip.
            if (dataExist)
            {
                var dynamicParameterIcon = Icons.GetImageFromResourceIcon("parameter");
                var validationIcon = Icons.GetImageFromResourceIcon("validation");
                var chainingIcon = Icons.GetImageFromResourceIcon("chaining");

                dynamicObject = new ContextMenuStrip();

                // Sorted by name with the current culture. The three branches project to the same
                // anonymous type (Name, Type), so the conditional expression has one element type.
                var dynamicObjectList = ((dynamicDataType == GlobalValues.DynamicDataTypeEnum.Validation)
                       ? _project.Validations.OrderBy(x => x.Name, StringComparer.CurrentCulture)
                             .Select(x => new { x.Name, Type = GlobalValues.DynamicDataTypeEnum.Validation })
                       : (dynamicDataType == GlobalValues.DynamicDataTypeEnum.Chaining)
                         ? _project.Chainings.OrderBy(x => x.Name, StringComparer.CurrentCulture)
                               .Select(x => new { x.Name, Type = GlobalValues.DynamicDataTypeEnum.Chaining })
                         : _project.DynamicParameters.OrderBy(x => x.Name, StringComparer.CurrentCulture)
                                   .Select(x => new { x.Name, Type = GlobalValues.DynamicDataTypeEnum.Parameter })).ToList();

                foreach (var dynamicData in dynamicObjectList)
                {
                    Image icn = null;
                    switch (dynamicData.Type)
                    {
                        case GlobalValues.DynamicDataTypeEnum.Parameter:
                            icn = dynamicParameterIcon;
                            break;
                        case GlobalValues.DynamicDataTypeEnum.Validation:
                            icn = validationIcon;
                            break;
                        case GlobalValues.DynamicDataTypeEnum.Chaining:
                            icn = chainingIcon;
                            break;
                    }
                    // The name goes into Tag, which DynamicDataMenuOnClick wraps in braces as the
                    // placeholder text.
                    var menuItem = new AppDynamicDataToolStripMenuItem(dynamicData.Name, icn)
                                       {
                                           Tag = dynamicData.Name,
                                           DynamicDataType = dynamicData.Type
                                       };

                    menuItem.Click += DynamicDataMenuOnClick;
                    dynamicObject.Items.Add(menuItem);
                }
            }

            // switch going on DynamicDataTypeEnum - create exact menu
            switch (dynamicDataType)
            {
                case GlobalValues.DynamicDataTypeEnum.Parameter:
                    _dynamicParameterContextMenu = dynamicObject;
                    break;
                case GlobalValues.DynamicDataTypeEnum.Validation:
                    _validationContextMenu = dynamicObject;
                    break;
                case GlobalValues.DynamicDataTypeEnum.Chaining:
                    _chainingContextMenu = dynamicObject;
                    break;
            }
        }

        /// <summary>
        /// Pushes the renames into every dynamic text box except the validation expression, which
        /// RefreshUsedValidations handles so it can depend on the view.
        /// </summary>
        public void RefreshUsedDynamicData(List<AppDynamicTextBox.RenamedItem> renamedItems)
        {
            itemUrlTextBox.RenamedItems = renamedItems;
            itemUrlTextBox.RefreshItems();

            uploadDataControl.RefreshDynamicData(renamedItems);

            headersTextBox.RenamedItems = renamedItems;
            headersTextBox.RefreshItems();
        }

        public void RefreshUsedValidations(List<AppDynamicTextBox.RenamedItem> renamedItems)
        {
            // In grid view the cells hold validation ids, which the rename list does not carry,
            // and the names come from CellFormatting; only the expression text holds names that
            // need rewriting.
            if (_validationDesignerVisible) return;

            validationTextBox.RenamedItems = renamedItems;
            validationTextBox.RefreshItems();
        }

        /// <summary>
        /// Used after project validations change. In grid view, rows whose validation id (column 1)
        /// is no longer in the project are removed. Ids are compared ignoring case, and rows with
        /// an empty validation cell are kept.
        /// </summary>
        public void RefreshValidationsGrid()
        {
            if (!_validationDesignerVisible) return;

            for(int r = 0; r < validationGrid.Rows.Count; r++)
            {
                if (validationGrid.Rows[r].Cells[1].Value != null)
                {
                    var vid = validationGrid.Rows[r].Cells[1].Value.ToString();
                    if (!_project.Validations.Select(x => x.Id).Contains(vid, StringComparer.OrdinalIgnoreCase))
                    {
                        // Stepping r back keeps the row that slid into this index. For example,
                        // with rows A, B, C and B deleted, r goes from 1 to 0 and the loop's
                        // increment then checks C at index 1.
                        validationGrid.Rows.RemoveAt(r);
                        r--;
                    }
                }
            }


            // Leaves no cell selected, so none of the removed rows' positions stays highlighted.
            validationGrid.CurrentCell = null;
        }

        public void HandleItemHeadersChange()
        {
            // Rebuilds the header list from the project and keeps the checks on headers that still
            // exist.
            FillHeadersListBox(true);
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Inserts the clicked menu entry at the caret of the focused text box. When the focus sits
        /// inside a nested UserControl such as the upload data control, its own active control is
        /// used; with no text box found, nothing happens.
        /// </summary>
        private void DynamicDataMenuOnClick(object sender, EventArgs eventArgs)
        {
            var senderMenuItem = (AppDynamicDataToolStripMenuItem)sender;
            var textbox = ActiveControl as TextBox;
            if (textbox == null && ActiveControl is UserControl) textbox = ((UserControl)ActiveControl).ActiveControl as TextBox;

            if (textbox == null) return;

            var selectionStart = textbox.SelectionStart;
            var selectionLength = textbox.SelectionLength;
            var isEndOfString = selectionStart == textbox.Text.Length;
            var sourceString = textbox.Text;

            // Builds "{name}" but omits the opening brace when the character before the caret is
            // "{", and the closing brace when the character at the caret is "}". At the start of
            // the text, or after a line break, the opening brace is always added. For example,
            // with caret 1 in "{}" only the name is inserted, giving "{name}".
            var insertString = (selectionStart == 0)
                ? "{" + senderMenuItem.Tag + ((isEndOfString) ? "}" : ((sourceString.Substring(selectionStart, 1) == "}")) ? string.Empty : "}")
                : (string.Compare(sourceString.Substring(selectionStart - 1, 1), "\n", StringComparison.OrdinalIgnoreCase) != 0)
                ? ((string.Compare(sourceString.Substring(selectionStart - 1, 1), "{", StringComparison.OrdinalIgnoreCase) == 0) ? string.Empty : "{") +
                          senderMenuItem.Tag + ((isEndOfString) ? "}" : (string.Compare(sourceString.Substring(selectionStart, 1), "}", StringComparison.OrdinalIgnoreCase) == 0) ? string.Empty : "}")
                : "{" + senderMenuItem.Tag + ((isEndOfString) ? "}" : (string.Compare(sourceString.Substring(selectionStart, 1), "}", StringComparison.OrdinalIgnoreCase) == 0) ? string.Empty : "}");

            // Operators are inserted as bare words, so any brace added above is stripped again.
            if (senderMenuItem.DynamicDataType == GlobalValues.DynamicDataTypeEnum.ValidationOperator)
            {
                if (insertString.StartsWith("{")) insertString = insertString.Substring(1);
                if (insertString.EndsWith("}")) insertString = insertString.Substring(0, insertString.Length - 1);
            }

            // A selection is replaced by the inserted text; otherwise the text goes in at the
            // caret.
            sourceString = (selectionLength == 0)
                               ? sourceString.Insert(selectionStart, insertString)
                               : sourceString.Remove(selectionStart, selectionLength).Insert(selectionStart, insertString);
            textbox.Text = sourceString;

            // The caret is put after the inserted text, so several entries can be inserted one
            // after another.
            textbox.SelectionStart = selectionStart + insertString.Length;
            textbox.Focus();
        }

        #endregion

        #region project item manager helper functions

        /// <summary>
        /// Reads and replaces the item held by the manager. FillUiFromData and SaveItem work on
        /// whatever item is set here.
        /// </summary>
        public ProjectItem ActiveProjectItem
        {
            get { return _projectItemManager.ProjectItem; }
            set { _projectItemManager.ProjectItem = value; }
        }

        /// <summary>
        /// The new item is created in DisplayGroup, which may be null.
        /// </summary>
        public void CreateNewProjectItem()
        {
            _projectItemManager.CreateNewProjectItem(DisplayGroup);
        }

        /// <summary>
        /// Takes the current project (and its changes) into the item's controls.
        /// </summary>
        public void SetProjectProperties()
        {
            // Goes through the ActiveProject setter, so the request encoding also reaches the
            // action buttons and the upload control.
            ActiveProject = AppData.CurrentProject;
        }

        public void RenameUsedDynamicData(List<RenamedDynamicDataItem> renamedItems)
        {
            RefreshUsedDynamicData(ConvertRenamedItems(renamedItems));
        }

        public void RenameUsedValidations(List<RenamedDynamicDataItem> renamedItems)
        {
            RefreshUsedValidations(ConvertRenamedItems(renamedItems));
        }

        /// <summary>
        /// Maps the project's rename records to the text box's own RenamedItem type, one for one
        /// and in the same order.
        /// </summary>
        private static List<AppDynamicTextBox.RenamedItem> ConvertRenamedItems(List<RenamedDynamicDataItem> renamedItems)
        {
            return renamedItems.Select(x => new AppDynamicTextBox.RenamedItem { OriginalName = x.OriginalName, NewName = x.NewName }).ToList();
        }

        /// <summary>
        /// Certificates deleted from the project are dropped from the item's own certificate list.
        /// </summary>
        public void HandleItemCertificatesChange()
        {
            if (_projectItemManager.ProjectItem.ItemCertificates == null) return;
            // Keeps only ids that still match a project certificate id, ignoring case; a null list
            // means the item has no certificates of its own.
            _projectItemManager.ProjectItem.ItemCertificates.RemoveAll(id => !_project.Certificates.Any(x => string.Compare(x.Id, id, StringComparison.OrdinalIgnoreCase) == 0));
        }

        /// <summary>
        /// Public name for FinishUi.
        /// </summary>
        public void FinalizeUi()
        {
            FinishUi();
        }

        /// <summary>
        /// Set-only. Besides storing the project, it hands it to the manager and copies its
        /// RequestEncoding to the two action buttons and the upload data control.
        /// </summary>
        public Project ActiveProject
        {
            set
            {
                _project = value;
                _projectItemManager.CurrentProject = _project;

                urlActionButton.RequestEncoding = _project.RequestEncoding;
                headersActionButton.RequestEncoding = _project.RequestEncoding;
                uploadDataControl.RequestEncoding = _project.RequestEncoding;
            }
        }

        /// <summary>
        /// Cells of the validation column store the Id and show the Name. The list is sorted by
        /// name with the current culture and is read again on each call, so it can be refreshed
        /// after project validations change.
        /// </summary>
        public void FillValidationsComboBox()
        {
            validationColumn.DataSource = _project.Validations.OrderBy(x => x.Name, StringComparer.CurrentCulture).ToList();
            validationColumn.ValueMember = "Id";
            validationColumn.DisplayMember = "Name";
        }

        /// <summary>
        /// Operator cells store the operator Id and show its Name; GridCellText relies on the same
        /// pairs.
        /// </summary>
        private void FillOperatorsComboBox()
        {
            operatorColumn.DataSource = GlobalValues.ValidationOperators;
            operatorColumn.ValueMember = "Id";
            operatorColumn.DisplayMember = "Name";
        }

        /// <summary>
        /// With handleSelected true, the checked header ids are saved before the list is rebound
        /// and restored afterwards. Without it (the first fill), nothing is checked and
        /// FillUiFromData checks the item's own headers.
        /// </summary>
        private void FillHeadersListBox(bool handleSelected)
        {
            // remember actually selected items
            List<string> vals = null;
            if (handleSelected)
            {
                vals = headersCheckedListBox.CheckedItems.Cast<ItemHeader>().Select(x => x.Id).ToList();

                // clear link to the datasource - needed when refreshed by the header change within the item control
                headersCheckedListBox.DataSource = null;
            }

            // One entry per project header, with its Id as value and
            // GlobalValues.HeaderDisplayFormat of name and value as text.
            var qryHeaders =
                (from header in _project.Headers
                 select new ItemHeader { Id = header.Id, Name = string.Format(GlobalValues.HeaderDisplayFormat, header.Name, header.Value) })
                             .ToList();

            // BeginUpdate is paired with EndUpdate in finally, so painting resumes even if binding
            // throws.
            try
            {
                headersCheckedListBox.BeginUpdate();
                headersCheckedListBox.DataSource = qryHeaders;
                headersCheckedListBox.ValueMember = "Id";
                headersCheckedListBox.DisplayMember = "Name";

                // Ids of headers removed from the project find no entry and are dropped from the
                // checks.
                if (handleSelected) HandleHeadersListBox(vals);
            }
            finally
            {
                headersCheckedListBox.EndUpdate();
            }
        }

        /// <summary>
        /// Checks each listed header id that is present in the list, ignoring case; ids with no
        /// entry are skipped.
        /// </summary>
        private void HandleHeadersListBox(IEnumerable<string> selectedIds)
        {
            foreach (var headerId in selectedIds)
            {
                var headerItem = headersCheckedListBox.Items.Cast<ItemHeader>().FirstOrDefault(x => string.Compare(x.Id, headerId, StringComparison.OrdinalIgnoreCase) == 0);
                if (headerItem != null)
                {
                    headersCheckedListBox.SetItemChecked(headersCheckedListBox.Items.IndexOf(headerItem), true);
                }
            }
        }

        /// <summary>
        /// Copies every control value into the item held by the manager; SaveItem calls it before
        /// validation. Text values are trimmed.
        /// </summary>
        private void FillDataFromUi()
        {
            //
            // General data
            //
            _projectItemManager.ProjectItem.Name = itemNameTextBox.Text.Trim();

            // allow item overriding - by default, items are included
            _projectItemManager.ProjectItem.IgnoreExecution = !includeWithHttpMaster.Checked;

            // URL
            _projectItemManager.ProjectItem.DisplayUrl = itemUrlTextBox.Text.Trim();
            // If none of the three buttons is checked, UrlOption keeps its previous value.
            // FillUiFromData maps positions 0, 1 and 2 of GlobalValues.ProjectItemUrlOptions to
            // these same three buttons.
            if (absoluteUrlRadioButton.Checked) _projectItemManager.ProjectItem.UrlOption = "absolute";
            if (relativeUrlRadioButton.Checked) _projectItemManager.ProjectItem.UrlOption = "relative";
            if (globalUrlOnlyRadioButton.Checked) _projectItemManager.ProjectItem.UrlOption = "none";
            _projectItemManager.ProjectItem.AppendGlobalQueryString = appendGlobalQueryStringCheckbox.Checked;
            
            // Request data
            _projectItemManager.ProjectItem.Method = httpMethodComboBox.Text.Trim();
            _projectItemManager.ProjectItem.BodySource = uploadDataControl.BodySource;
            
            // With no body source, the body fields are reset to empty text and no Base64, rather
            // than keeping values from an earlier source.
            if (_projectItemManager.ProjectItem.BodySource != null)
            {
                _projectItemManager.ProjectItem.ContentType = uploadDataControl.ContentType;
                _projectItemManager.ProjectItem.DisplayRequestBody = uploadDataControl.RequestBody;
                _projectItemManager.ProjectItem.UploadAsBase64 = uploadDataControl.UploadAsBase64;
            }
            else
            {
                _projectItemManager.ProjectItem.ContentType = string.Empty;
                _projectItemManager.ProjectItem.DisplayRequestBody = string.Empty;
                _projectItemManager.ProjectItem.UploadAsBase64 = false;
            }

            // headers
            if (includeAllHeadersRadioButton.Checked)
                _projectItemManager.ProjectItem.IncludeProjectHeaders = true;

            if (excludeAllHeadersRadioButton.Checked)
                _projectItemManager.ProjectItem.IncludeProjectHeaders = false;

            if (includeSelectedHeadersRadioButton.Checked)
            {
                // ItemHeaders is rebuilt from the checked entries only in this mode; in the other
                // two modes the earlier list is left as it is.
                _projectItemManager.ProjectItem.IncludeProjectHeaders = null;
                if (_projectItemManager.ProjectItem.ItemHeaders == null) _projectItemManager.ProjectItem.ItemHeaders = new List<string>();
                else _projectItemManager.ProjectItem.ItemHeaders.Clear();

                foreach (ItemHeader header in headersCheckedListBox.CheckedItems)
                {
                    _projectItemManager.ProjectItem.ItemHeaders.Add(header.Id);
                }
            }
            
            _projectItemManager.ProjectItem.DisplayAdditionalHeaders = headersTextBox.Text.Trim();


            //
            //Advanced - Authentication
            //

            _projectItemManager.ProjectItem.IncludeProjectAuthentication = useAuthenticationCheckbox.Checked;

            //
            // Advanded - Percent encode
            //
            if (percentEncodeProjectRadioButton.Checked) _projectItemManager.ProjectItem.PercentEncodeParameters = null;
            if (percentEncodeAlwaysRadioButton.Checked) _projectItemManager.ProjectItem.PercentEncodeParameters = true;
            if (percentEncodeNeverRadioButton.Checked) _projectItemManager.ProjectItem.PercentEncodeParameters = false;

            //
            // Advanded - Cookies
            //
            _projectItemManager.ProjectItem.IncludeReceivedCookies = includeCookiesCheckbox.Checked;
            // The cookie names are stored only while received cookies are included; otherwise
            // IncludedCookies becomes null.
            _projectItemManager.ProjectItem.IncludedCookies = (_projectItemManager.ProjectItem.IncludeReceivedCookies == true)
                ? cookiesTextBox.Text.Trim() : null;

            // command line switch
            _projectItemManager.ProjectItem.IncludeWithCommandLine = includeWithCommandLine.Checked;


            //
            // Validations
            //
            // The run describes the rule by ValidationType (the default, or the custom expression),
            // so it follows the choice; an inverted type, which has no choice here, is kept.
            if (defaultValidationRadioButton.Checked)
            {
                // The default rule clears both the text and the array form.
                _projectItemManager.ProjectItem.ValidationRule = string.Empty;
                _projectItemManager.ProjectItem.ValidationRuleArray = null;
                if (_projectItemManager.ProjectItem.ValidationType == (byte)GlobalValues.ItemValidationType.Single) _projectItemManager.ProjectItem.ValidationType = (byte)GlobalValues.ItemValidationType.None;
            }

            if (customValidationRadioButton.Checked)
            {
                _projectItemManager.ProjectItem.ValidationType = (byte)GlobalValues.ItemValidationType.Single;
                // In grid view each row becomes one [operator, validation] pair. An empty operator
                // cell is stored as "x" and an empty validation cell as an empty string.
                if (_validationDesignerVisible)
                {
                    var validationArray = new string[validationGrid.Rows.Count, 2];
                    for (var i = 0; i < validationGrid.Rows.Count; i++)
                    {
                        validationArray[i, 0] = (validationGrid[0, i].Value == null) ? "x" : validationGrid[0, i].Value.ToString();
                        validationArray[i, 1] = (validationGrid[1, i].Value == null) ? string.Empty : validationGrid[1, i].Value.ToString();
                    }
                    _projectItemManager.ProjectItem.ValidationRuleArray = validationArray;
                    // The grid read replaces the expression parse, and nothing follows it in this
                    // method.
                    return;
                }
                // In expression view the text is parsed into the same array form. The project's
                // validations are passed along so the manager can resolve the names written in the
                // text.
                var rulesManager = new ValidationRuleManager
                                       {
                                           ValidationText = validationTextBox.Text.Trim(),
                                           ProjectValidations = _project.Validations
                                       };
                rulesManager.ConvertValidationTextToArray();
                _projectItemManager.ProjectItem.ValidationRuleArray = rulesManager.ValidationArray;
            }
        }

        /// <summary>
        /// This function is called from New/Edit/Canceled saveItemState
        /// </summary>
        public void FillUiFromData()
        {
            //
            // Fill combo/chekboxes with data
            //
            httpMethodComboBox.Items.AddRange(GlobalValues.HttpMethods.Select(x => x.Name).Cast<object>().ToArray());
            FillOperatorsComboBox();
            FillValidationsComboBox();
            FillHeadersListBox(false);

            //
            // General
            //
            itemNameTextBox.Text = _projectItemManager.ProjectItem.Name;

            // in project item versions 2 and less, items were included when executing selected/all project items unless remarked in XML - 
            // this switch is introduced so user can override default inclusion and exclude items by default in some situations
            includeWithHttpMaster.Checked = !_projectItemManager.ProjectItem.IgnoreExecution;

            itemUrlTextBox.Text = _projectItemManager.ProjectItem.DisplayUrl;
            // The position of UrlOption in GlobalValues.ProjectItemUrlOptions selects the button.
            // An unknown option gives -1, and then no button is checked.
            switch (Array.IndexOf(GlobalValues.ProjectItemUrlOptions, _projectItemManager.ProjectItem.UrlOption))
            {
                case 0:
                    absoluteUrlRadioButton.Checked = true;
                    break;
                case 1:
                    relativeUrlRadioButton.Checked = true;
                    break;
                case 2:
                    globalUrlOnlyRadioButton.Checked = true;
                    break;
            }

            appendGlobalQueryStringCheckbox.Checked = _projectItemManager.ProjectItem.AppendGlobalQueryString;


            //
            // Request data
            //
            httpMethodComboBox.Text = _projectItemManager.ProjectItem.Method;

            // fill upload data
            uploadDataControl.ContentType = _projectItemManager.ProjectItem.ContentType;

            uploadDataControl.RequestBody = _projectItemManager.ProjectItem.DisplayRequestBody;
            uploadDataControl.BodySource = _projectItemManager.ProjectItem.BodySource;
            uploadDataControl.UploadAsBase64 = _projectItemManager.ProjectItem.UploadAsBase64;


            
            // fille headers
            if (_projectItemManager.ProjectItem.IncludeProjectHeaders != null)
            {
                // A non-null value means all or none; in that case the header list stays disabled
                // through the radio button handlers.
                if (_projectItemManager.ProjectItem.IncludeProjectHeaders == true) includeAllHeadersRadioButton.Checked = true;
                else excludeAllHeadersRadioButton.Checked = true;
            }
            else
            {
                // item has some headers that should be included - select project headers
                includeSelectedHeadersRadioButton.Checked = true;
                
                // select appropriate headers
                if (_projectItemManager.ProjectItem.ItemHeaders != null) HandleHeadersListBox(_projectItemManager.ProjectItem.ItemHeaders);
            }

            headersTextBox.Text = _projectItemManager.ProjectItem.DisplayAdditionalHeaders;

            //
            // Advanced - Authentication
            //

            useAuthenticationCheckbox.Checked = _projectItemManager.ProjectItem.IncludeProjectAuthentication;

            //
            // Advanded - Percent encode
            //
            if (_projectItemManager.ProjectItem.PercentEncodeParameters == null) percentEncodeProjectRadioButton.Checked = true;
            // Exactly one of the three checks matches, because the value is null, true or false.
            if (_projectItemManager.ProjectItem.PercentEncodeParameters == true) percentEncodeAlwaysRadioButton.Checked = true;
            if (_projectItemManager.ProjectItem.PercentEncodeParameters == false) percentEncodeNeverRadioButton.Checked = true;

            //
            // Advanded - Cookies
            //
            includeCookiesCheckbox.Checked = _projectItemManager.ProjectItem.IncludeReceivedCookies == true;
            cookiesTextBox.Text = _projectItemManager.ProjectItem.IncludedCookies;

            // command line switch
            includeWithCommandLine.Checked = _projectItemManager.ProjectItem.IncludeWithCommandLine;

            //
            // Validations
            //
            defaultValidationRadioButton.Checked = string.IsNullOrEmpty(_projectItemManager.ProjectItem.ValidationRule);
            customValidationRadioButton.Checked = !string.IsNullOrEmpty(_projectItemManager.ProjectItem.ValidationRule);
            _validationDesignerVisible = AppData.ApplicationSettings.ShowValidationDesigner;

            // Only one view of the rule is visible at a time.
            validationGrid.Visible = _validationDesignerVisible;
            validationExpressionViewPanel.Visible = !_validationDesignerVisible;
            
            RefreshValidationToolbar();

            // With no stored rule, both the grid and the expression box stay empty.
            if (string.IsNullOrEmpty(_projectItemManager.ProjectItem.ValidationRule)) return;

            if (_validationDesignerVisible)
                InitializeValidationGrid();
            else
                InitializeValidationTextBox();
            

        }

        /// <summary>
        /// Parses the stored rule into the two-column array, keeps that array on the item and shows
        /// it as grid rows.
        /// </summary>
        private void InitializeValidationGrid()
        {
            var rulesManager = new ValidationRuleManager
                                   {
                                       ValidationString = _projectItemManager.ProjectItem.ValidationRule
                                   };
            rulesManager.ConvertValidationExpressionToArray();
            _projectItemManager.ProjectItem.ValidationRuleArray = rulesManager.ValidationArray;
            FillValidationGrid();
        }
        
        /// <summary>
        /// Appends one row per array row without clearing first. Each Add raises RowsAdded, which
        /// gives row 0 the default operator; the array value then overwrites it.
        /// </summary>
        private void FillValidationGrid()
        {

            for (var i = 0; i < _projectItemManager.ProjectItem.ValidationRuleArray.GetLength(0); i++)
            {
                var index = validationGrid.Rows.Add();
                validationGrid[0, index].Value = _projectItemManager.ProjectItem.ValidationRuleArray[i, 0];
                validationGrid[1, index].Value = _projectItemManager.ProjectItem.ValidationRuleArray[i, 1];
            }
        }

        /// <summary>
        /// FormattedValue gives the names shown through CellFormatting rather than the stored ids,
        /// so the text holds names. An operator shown as "N/A" is treated as empty.
        /// </summary>
        private void ConvertValidationFromGridToText()
        {
            var validationArray = new string[validationGrid.Rows.Count, 2];
            for (var i = 0; i < validationGrid.Rows.Count; i++)
            {
                // read first cell
                validationArray[i, 0] = (validationGrid[0, i].FormattedValue == null || (string.Compare(validationGrid[0, i].FormattedValue.ToString(), "N/A", StringComparison.OrdinalIgnoreCase) == 0))
                                            ? string.Empty
                                            : validationGrid[0, i].FormattedValue.ToString();

                // read second cell
                validationArray[i, 1] = (validationGrid[1, i].FormattedValue == null) ? string.Empty : validationGrid[1, i].FormattedValue.ToString();
            }

            var rulesManager = new ValidationRuleManager {ValidationArray = validationArray};
            rulesManager.ConvertValidationArrayToText();
            validationTextBox.Text = rulesManager.ValidationText;
        }

        /// <summary>
        /// Parses the expression text with the project's validations, stores the array on the item
        /// and fills the grid. The switch button empties the grid when leaving grid view, so the
        /// rows are not doubled.
        /// </summary>
        private void ConvertValidationFromTextToGrid()
        {
            var rulesManager = new ValidationRuleManager
                                   {
                                       ValidationText = validationTextBox.Text.Trim(),
                                       ProjectValidations = _project.Validations
                                   };
            
            rulesManager.ConvertValidationTextToArray();
            _projectItemManager.ProjectItem.ValidationRuleArray = rulesManager.ValidationArray;
            FillValidationGrid();
        }


        /// <summary>
        /// Turns the stored rule into readable expression text, resolving validation references
        /// through the project's validations.
        /// </summary>
        private void InitializeValidationTextBox()
        {
            var rulesManager = new ValidationRuleManager
            {
                ValidationString = _projectItemManager.ProjectItem.ValidationRule,
                ProjectValidations = _project.Validations
            };
            rulesManager.ConvertValidationExpressionToText();
            validationTextBox.Text = rulesManager.ValidationText;
        }

        /// <summary>
        /// Returns false when DataValidator rejects the item; the controls' values have already
        /// been written into the item by then. CurrentProject is set again in case the project was
        /// replaced since ActiveProject was last set.
        /// </summary>
        public bool SaveItem()
        {
            FillDataFromUi();
            _projectItemManager.CurrentProject = _project;

            var validator = new DataValidator();
            if (!validator.IsValidProjectItem(_projectItemManager.ProjectItem, _project)) return false;

            // Only a fresh item gets a new execution order index; existing items keep theirs.
            if (_projectItemManager.ProjectItem.IsFresh) _projectItemManager.SetNewExecutionOrderIndex();
            _projectItemManager.UpdateAfterSave();
            
            

            return true;
        }

        
        #endregion

        #region control event handlers

        /// <summary>
        /// CheckedChanged fires both for the button being cleared and for the one being checked, so
        /// only the newly checked button acts.
        /// </summary>
        private void absoluteUrlRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (absoluteUrlRadioButton.Checked)
            {
                itemUrlTextBox.Enabled = true;
                itemNameTextBox_TextChanged(sender, e);
            }
        }

        private void relativeUrlRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (relativeUrlRadioButton.Checked)
            {
                itemUrlTextBox.Enabled = true;
                itemNameTextBox_TextChanged(sender, e);
            }
        }

        private void globalUrlOnlyRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (globalUrlOnlyRadioButton.Checked)
            {
                // The global-only option uses no item URL, so the box is emptied and locked.
                itemUrlTextBox.Clear();
                itemUrlTextBox.Enabled = false;
                itemNameTextBox_TextChanged(sender, e);
            }
        }

        /// <summary>
        /// The shared change handler for almost every input. It ignores senders that are not
        /// controls, controls without focus (which filters out programmatic loads), and dynamic
        /// text boxes whose DisableChangeNotification is set. Grid handlers pass ActiveControl so
        /// the focus test sees the editing control.
        /// </summary>
        private void itemNameTextBox_TextChanged(object sender, EventArgs e)
        {
            var currentControl = sender as Control;
            if (currentControl == null || !currentControl.Focused || (currentControl is AppDynamicTextBox && ((AppDynamicTextBox)currentControl).DisableChangeNotification)) return;

            IsDirty = true;
            if (ItemChange != null) ItemChange(this, new EventArgs());
        }

        private void projectItemTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Remembered so the next item control opens on the same tab.
            AppData.SelectedProjectItemTab = projectItemTabControl.SelectedIndex;
        }

        #endregion

        #region functions

        /// <summary>
        /// Builds the URL the item would request, for the parse form to start from. The result is
        /// empty unless it parses as an absolute URI.
        /// </summary>
        private string GetInitialUrl()
        {
            var initialUrl = string.Empty;

            // An absolute URL that begins with a "{parameter}" placeholder cannot be resolved
            // here, so it yields no start URL. For example, "{host}/api" with a parameter named
            // host leaves initialUrl empty, and the final check then returns empty as well.
            if (absoluteUrlRadioButton.Checked && !string.IsNullOrEmpty(itemUrlTextBox.Text.Trim()))
            {
                // absolute URL that does not start with a parameter placeholder
                if (!_project.DynamicParameters.Select(x => @"{" + x.Name + @"}").Any(x => itemUrlTextBox.Text.StartsWith(x, StringComparison.CurrentCultureIgnoreCase)))
                {
                    initialUrl = UrlUtils.PrependUrlScheme(itemUrlTextBox.Text);
                }
            }

            if (relativeUrlRadioButton.Checked)
            {
                // relative URL
                initialUrl = UrlUtils.ComposeAbsoluteAndRelativeUrl(_project.Url, itemUrlTextBox.Text);
            }

            if (globalUrlOnlyRadioButton.Checked)
            {
                // only global URL
                initialUrl = _project.Url;
            }

            // Appended to whatever was built above, including an empty string, which the final
            // check then rejects.
            if (appendGlobalQueryStringCheckbox.Checked)
            {
                // append global Query String
                initialUrl = UrlUtils.AppendQueryString(initialUrl, _project.QueryString);
            }

            // test if constructed URL is valid
            Uri parsed;
            if (string.IsNullOrEmpty(initialUrl) || !Uri.TryCreate(initialUrl, UriKind.Absolute, out parsed)) return string.Empty;

            return initialUrl;
        }

        #endregion

        #region validation controls event handlers

        private void defaultValidationRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!defaultValidationRadioButton.Checked) return;

            // With the default rule the custom rule editors are locked, but their contents are
            // kept; FillDataFromUi discards them on save.
            validationToolStrip.Enabled = false;
            validationGrid.Enabled = false;
            validationExpressionViewPanel.Enabled = false;
            itemNameTextBox_TextChanged(sender, e);
        }

        private void customValidationRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!customValidationRadioButton.Checked) return;

            // Delete stays disabled until a row is entered while the grid has focus; see
            // validationGrid_RowEnter.
            deleteValidationButton.Enabled = false;
            validationToolStrip.Enabled = true;
            validationGrid.Enabled = true;
            validationExpressionViewPanel.Enabled = true;
            itemNameTextBox_TextChanged(sender, e);
        }

        /// <summary>
        /// The edit is committed at once, so that a combo box choice raises CellValueChanged right
        /// away and not only when the cell is left. The choice marks the item changed.
        /// </summary>
        private void validationGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // commit changes
            validationGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            // Under Mono the grid, not the cell's list, has the focus when the choice is made.
            itemNameTextBox_TextChanged(ActiveControl, e);
        }

        /// <summary>
        /// For an empty cell the combo box shows no selection, so the first list entry is not shown
        /// as if it had been chosen. Otherwise it shows the cell's own value: Mono binds every
        /// cell's list to one shared position, the last choice made in any row.
        /// </summary>
        private void validationGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!(e.Control is DataGridViewComboBoxEditingControl)) return;
            var cellValue = validationGrid[validationGrid.CurrentCell.ColumnIndex, validationGrid.CurrentCell.RowIndex].Value;
            if (cellValue == null) ((DataGridViewComboBoxEditingControl)e.Control).SelectedIndex = -1;
            else ((DataGridViewComboBoxEditingControl)e.Control).SelectedValue = cellValue;
            // Mono raises no CurrentCellDirtyStateChanged, so the choice is committed when the user makes it.
            ((ComboBox)e.Control).SelectionChangeCommitted -= validationGrid_CurrentCellDirtyStateChanged;
            ((ComboBox)e.Control).SelectionChangeCommitted += validationGrid_CurrentCellDirtyStateChanged;
        }

        /// <summary>
        /// Grays the grid while it is disabled and restores system colors when it is enabled.
        /// Header visual styles are turned off when it is disabled, so the gray header colors take
        /// effect.
        /// </summary>
        private void validationGrid_EnabledChanged(object sender, EventArgs e)
        {
            if (validationGrid.Enabled)
            {
                validationGrid.DefaultCellStyle.BackColor = SystemColors.Window;
                validationGrid.DefaultCellStyle.ForeColor = SystemColors.ControlText;

                validationGrid.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Window;
                validationGrid.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
                validationGrid.EnableHeadersVisualStyles = true;
            }
            else
            {
                validationGrid.DefaultCellStyle.BackColor = SystemColors.Control;
                validationGrid.DefaultCellStyle.ForeColor = SystemColors.GrayText;

                validationGrid.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                validationGrid.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.GrayText;

                // Clearing the current cell stops a disabled grid from showing a highlighted cell.
                validationGrid.CurrentCell = null;

                validationGrid.EnableHeadersVisualStyles = false;
            }
        }

        
        private void addValidationButton_ButtonClickEvent(object sender, EventArgs e)
        {
            // The first row already gets its operator from RowsAdded, so the focus goes to its
            // validation cell; later rows start at the operator cell.
            var index = validationGrid.Rows.Add();
            validationGrid.CurrentCell = (index == 0) ? validationGrid[1, index] : validationGrid[0, index];
            validationGrid.CurrentCell.Selected = true;
            validationGrid.Focus();
            itemNameTextBox_TextChanged(ActiveControl, e);
        }

        /// <summary>
        /// After a row is removed, the grid moves to a neighbouring row. If that row is now first,
        /// its operator is checked, because the first row may only hold an operator flagged
        /// FirstOnly.
        /// </summary>
        private void deleteValidationButton_ButtonClickEvent(object sender, EventArgs e)
        {
            if (validationGrid.CurrentRow != null)
            {
                validationGrid.Rows.Remove(validationGrid.CurrentRow);

                // select the last row?
                if (validationGrid.CurrentRow != null)
                {
                    if (validationGrid.CurrentRow.Index == 0)
                    {
                        // current row is the first row
                        validationGrid.CurrentCell = validationGrid[1, validationGrid.CurrentRow.Index];

                        // be sure that operator cell stays filled with a default value if this cell contains empty value (when 1st row in the grid is deleted)
                        var currentOperatorValue = (validationGrid.CurrentRow.Cells[0].Value == null)
                                                       ? string.Empty
                                                       : validationGrid.CurrentRow.Cells[0].Value.ToString();
                        var currentOperator = GlobalValues.ValidationOperators.FirstOrDefault(x => string.Compare(x.Id, currentOperatorValue, StringComparison.OrdinalIgnoreCase) == 0);
                        // An operator that is empty, unknown or not FirstOnly is replaced with the
                        // IsDefault operator. For example, deleting row 0 of two rows makes the
                        // former second row first, and its joining operator gives way to the
                        // default.
                        if (currentOperator == null || !currentOperator.FirstOnly)
                        {
                            validationGrid.CurrentRow.Cells[0].Value = GlobalValues.ValidationOperators.First(x => x.IsDefault).Id;
                        }
                    }
                    else
                    {
                        validationGrid.CurrentCell = validationGrid[0, validationGrid.CurrentRow.Index];
                    }

                    validationGrid.CurrentCell.Selected = true;
                }
            }

            // With no rows left, delete has nothing to act on.
            deleteValidationButton.Enabled = (validationGrid.Rows.Count > 0);
            itemNameTextBox_TextChanged(ActiveControl, e);
        }

        private void validationGrid_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving a row clears its selection and disables delete until the next row is entered
            // with focus.
            if (validationGrid.SelectedCells.Count > 0) validationGrid.SelectedCells[0].Selected = false;
            deleteValidationButton.Enabled = false;
        }

        private void validationGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Rows entered while the grid is filled in code, without focus, do not enable delete.
            if (validationGrid.Focused) deleteValidationButton.Enabled = true;
        }

        private void validationGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Mono's combo cell takes the chosen entry's shown name as its value: its id is put back.
            var id = (e.RowIndex < 0) ? null : GridCellText(e.ColumnIndex, validationGrid[e.ColumnIndex, e.RowIndex].Value as string, false);
            // Writing the id raises CellValueChanged again. In that round the lookup by name finds
            // nothing or the same text, so GridCellText returns null and the recursion ends.
            if (id != null) validationGrid[e.ColumnIndex, e.RowIndex].Value = id;

            // validations are not trigger anyway by the grid - manually call IsDirty to enable of the Save toolbar button
            if (ActiveControl is DataGridViewComboBoxEditingControl) itemNameTextBox_TextChanged(ActiveControl, e);
        }

        /// <summary>
        /// Mono shows a combo cell's value as it is, and formats it so for the expression view:
        /// an operator or validation id is shown by its name.
        /// </summary>
        private void validationGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var name = GridCellText(e.ColumnIndex, e.Value as string, true);
            if (name == null) return;
            e.Value = name;
            e.FormattingApplied = true;
        }

        /// <summary>
        /// The name of the operator (column 0) or validation with the given id, or the id of the
        /// one with the given name; null when none has it or it is the same text.
        /// </summary>
        private string GridCellText(int column, string text, bool nameOfId)
        {
            if (text == null) return null;
            // Column 0 holds operators and any other column holds project validations; both are
            // matched by Id or Name, ignoring case.
            var pairs = (column == 0)
                ? GlobalValues.ValidationOperators.Select(x => new { x.Id, x.Name })
                : _project.Validations.Select(x => new { x.Id, x.Name });
            var found = pairs.FirstOrDefault(x => string.Equals(nameOfId ? x.Id : x.Name, text, StringComparison.OrdinalIgnoreCase));
            var result = (found == null) ? null : (nameOfId ? found.Name : found.Id);
            // Returning null for an unchanged value lets callers skip the assignment. For example,
            // if the id "v1" belongs to a validation named "Status", nameOfId true returns
            // "Status" and nameOfId false with "Status" returns "v1".
            return (result == text) ? null : result;
        }

        private void validationGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {            
            // if new row is added and it is the first row - assign it with the default operator value
            if (e.RowIndex == 0)
                validationGrid[0, e.RowIndex].Value = GlobalValues.ValidationOperators.First(x => x.IsDefault).Id;
        }

        #endregion

        #region control custom event handlers

        /// <summary>
        /// Enter in a control tagged "trigger_enter" raises EnterKey and is consumed, so the
        /// control never sees the key. Other keys, and Enter when nothing subscribes, go to the
        /// base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // save item - fire ProjectItemSaveMenuItem_Click method
            if (keyData == Keys.Return && EnterKey != null)
            {
                var sender = ActiveControl;
                if (sender.Tag != null && !string.IsNullOrEmpty(sender.Tag.ToString()) && string.Compare(sender.Tag.ToString(), "trigger_enter", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    EnterKey(this, new EventArgs());
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region url controls event handlers

        private void urlActionButton_ShowHelp(object sender, EventArgs e)
        {
            projectItemUrlHelp.ShowHelpForm();
        }

        #endregion

        #region header controls event handlers

        /// <summary>
        /// Project headers are chosen one by one only in the selected-headers mode, so the list is
        /// disabled for "all" and "none".
        /// </summary>
        private void includeAllHeadersRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (includeAllHeadersRadioButton.Checked)
            {
                headersCheckedListBox.Enabled = false;
                itemNameTextBox_TextChanged(sender, e);
            }
        }

        private void excludeAllHeadersRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (excludeAllHeadersRadioButton.Checked)
            {
                headersCheckedListBox.Enabled = false;
                itemNameTextBox_TextChanged(sender, e);
            }
        }

        private void includeSelectedHeadersRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (includeSelectedHeadersRadioButton.Checked)
            {
                headersCheckedListBox.Enabled = true;
                itemNameTextBox_TextChanged(sender, e);
            }
        }

        /// <summary>
        /// Checking or unchecking a header counts as an item edit when the list has focus.
        /// </summary>
        private void headersCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            itemNameTextBox_TextChanged(sender, e);
        }

        private void headersActionButton_ShowHelp(object sender, EventArgs e)
        {
            additionalRequestHeadersHelp.ShowHelpForm();
        }

        #endregion

        #region new validations view controls event handlers

        /// <summary>
        /// Reads the application setting rather than _validationDesignerVisible; the switch button
        /// updates the setting before calling here, so both agree. Add and delete appear in grid
        /// view, and the list buttons with their separator in expression view.
        /// </summary>
        private void RefreshValidationToolbar()
        {
            addValidationButton.Visible = AppData.ApplicationSettings.ShowValidationDesigner;
            deleteValidationButton.Visible = AppData.ApplicationSettings.ShowValidationDesigner;

            openValidationListButton.Visible = !AppData.ApplicationSettings.ShowValidationDesigner;
            openOperatorListButton.Visible = !AppData.ApplicationSettings.ShowValidationDesigner;
            operatorsSeparator.Visible = openOperatorListButton.Visible;
        }

        private void switchValidationViewButton_ButtonClickEvent(object sender, EventArgs e)
        {
            // Visibility is flipped first, so after this line a visible grid means the user is
            // switching to the grid.
            validationGrid.Visible = !validationGrid.Visible;
            validationExpressionViewPanel.Visible = !validationGrid.Visible;

            if (validationGrid.Visible)
            {
                // switch from expression view to grid
                ConvertValidationFromTextToGrid();
                validationGrid.Focus();
                // The view being left is emptied, so the next switch converts into an empty
                // control.
                validationTextBox.Clear();
            }
            else
            {
                // switch from grid to expression view
                ConvertValidationFromGridToText();
                validationTextBox.Focus();
                validationGrid.Rows.Clear();
            }

            _validationDesignerVisible = !_validationDesignerVisible;
            // Saved to the application settings, so items opened later start in the same view.
            AppData.ApplicationSettings.ShowValidationDesigner = _validationDesignerVisible;
            RefreshValidationToolbar();
        }

        private void openValidationListButton_ButtonClickEvent(object sender, EventArgs e)
        {
            validationTextBox.ShowItemsList(GlobalValues.DynamicDataTypeEnum.Validation);
        }

        private void showExpressionInfoButton_ButtonClickEvent(object sender, EventArgs e)
        {
            validationRuleHelp.ShowHelpForm();
        }

        #endregion

        #region define in-line parameter handler

        /// <summary>
        /// The three DefineParameter handlers forward the event unchanged, keeping the original
        /// sender.
        /// </summary>
        private void urlActionButton_DefineParameter(object sender, EventArgs e)
        {
            // pass event to the parent
            RaiseDefineParameterEvent(sender, e);
        }

        private void headersActionButton_DefineParameter(object sender, EventArgs e)
        {
            // pass event to the parent
            RaiseDefineParameterEvent(sender, e);
        }

        private void uploadDataControl_DefineParameter(object sender, EventArgs e)
        {
            // pass event to the parent
            RaiseDefineParameterEvent(sender, e);
        }

        /// <summary>
        /// The operator and validation list buttons are enabled only while the expression box has
        /// focus.
        /// </summary>
        private void validationTextBox_Enter(object sender, EventArgs e)
        {
            openValidationListButton.Enabled = true;
            openOperatorListButton.Enabled = true;
        }

        private void validationTextBox_Leave(object sender, EventArgs e)
        {
            openValidationListButton.Enabled = false;
            openOperatorListButton.Enabled = false;
        }

        #endregion

        #region define in-line chaining handler

        /// <summary>
        /// The three DefineChaining handlers forward the event unchanged, keeping the original
        /// sender.
        /// </summary>
        private void urlActionButton_DefineChaining(object sender, EventArgs e)
        {
            // pass event to the parent
            RaiseDefineChainingEvent(sender, e);
        }

        private void headersActionButton_DefineChaining(object sender, EventArgs e)
        {
            // pass event to the parent
            RaiseDefineChainingEvent(sender, e);
        }

        private void uploadDataControl_DefineChaining(object sender, EventArgs e)
        {
            // pass event to the parent
            RaiseDefineChainingEvent(sender, e);
        }

        #endregion

        private void defineValidationButton_ButtonClickEvent(object sender, EventArgs e)
        {
            // The sender passed on is the tool strip button.
            if (DefineValidation != null) DefineValidation(sender, e);
        }

        /// <summary>
        /// Public so other code can ask the host to define a parameter through this control.
        /// </summary>
        public void RaiseDefineParameterEvent(object sender, EventArgs e)
        {
            if (DefineParameter != null) DefineParameter(sender, e);
        }


        public void RaiseDefineChainingEvent(object sender, EventArgs e)
        {
            if (DefineChaining != null) DefineChaining(sender, e);
        }

        private void manageProjectHeadersButton_ButtonClickEvent(object sender, EventArgs e)
        {
            if (DefineHeader != null)
                DefineHeader(sender, e);
        }
        #region advanced tab event handlers

        private void includeCookiesCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // The cookie name box can be edited only while received cookies are included.
            cookiesBottomPanel.Enabled = includeCookiesCheckbox.Checked;
            itemNameTextBox_TextChanged(sender, e);
        }

        #endregion

        private void openOperatorListButton_ButtonClickEvent(object sender, EventArgs e)
        {
            validationTextBox.ShowItemsList(GlobalValues.DynamicDataTypeEnum.ValidationOperator);
        }

        public void FinishUi()
        {
            // Clears the selection highlight that setting Text leaves in the method combo box,
            // then lets the upload data control finish its own UI.
            httpMethodComboBox.SelectionLength = 0;
            uploadDataControl.FinishUi();
        }

        #region auto generated helper objects

        /// <summary>
        /// Dispose control
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that InitializeComponent created for the designer components,
            // then the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four tabs and their controls and wires the designer events. Most inputs'
        /// TextChanged or CheckedChanged go to itemNameTextBox_TextChanged; the validation grid's
        /// CellFormatting is wired in the constructor instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectItemControl));
            this.projectItemTabControl = new AppTabControl();
            this.generalTabPage = new ThemedTabPage();
            this.requestDataGroupBox = new System.Windows.Forms.GroupBox();
            this.postPanel = new System.Windows.Forms.Panel();
            this.uploadDataControl = new UploadDataControl();
            this.httpMethodComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.urlGroupBox = new System.Windows.Forms.GroupBox();
            this.urlTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.absoluteUrlRadioButton = new System.Windows.Forms.RadioButton();
            this.relativeUrlRadioButton = new System.Windows.Forms.RadioButton();
            this.globalUrlOnlyRadioButton = new System.Windows.Forms.RadioButton();
            this.urlHintBox = new AppDynamicDataHintBox();
            this.projectItemUrlHelp = new AppHelpButton();
            this.appendGlobalQueryStringHelp = new AppHelpButton();
            this.appendGlobalQueryStringCheckbox = new System.Windows.Forms.CheckBox();
            this.itemUrlTextBox = new AppDynamicTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.urlActionButton = new AppActionToolStrip();
            this.nameGroupBox = new System.Windows.Forms.GroupBox();
            this.itemNameTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.headersTabPage = new ThemedTabPage();
            this.headersRightPanel = new System.Windows.Forms.Panel();
            this.headersCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.headersLeftPanel = new System.Windows.Forms.Panel();
            this.headersBottomPanel = new System.Windows.Forms.Panel();
            this.additionalRequestHeadersHelp = new AppHelpButton();
            this.headersHintBox = new AppDynamicDataHintBox();
            this.headersActionButton = new AppActionToolStrip();
            this.label6 = new System.Windows.Forms.Label();
            this.headersTextBox = new AppDynamicTextBox();
            this.headersTopPanel = new System.Windows.Forms.Panel();
            this.manageProjectHeadersButton = new AppButton();
            this.includeSelectedHeadersRadioButton = new System.Windows.Forms.RadioButton();
            this.excludeAllHeadersRadioButton = new System.Windows.Forms.RadioButton();
            this.includeAllHeadersRadioButton = new System.Windows.Forms.RadioButton();
            this.validationsTabPage = new ThemedTabPage();
            this.validationsRightPanel = new System.Windows.Forms.Panel();
            this.validationExpressionViewPanel = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.validationHintBox = new AppDynamicDataHintBox();
            this.validationTextBox = new AppDynamicTextBox();
            this.validationGrid = new System.Windows.Forms.DataGridView();
            this.operatorColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.validationColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.validationsLeftPanel = new System.Windows.Forms.Panel();
            this.validationsTopPanel = new System.Windows.Forms.Panel();
            this.validationRuleHelp = new AppHelpButton();
            this.validationToolStrip = new AppToolStrip();
            this.switchValidationViewButton = new AppToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.addValidationButton = new AppToolStripButton();
            this.deleteValidationButton = new AppToolStripButton();
            this.openValidationListButton = new AppToolStripButton();
            this.defineValidationButton = new AppToolStripButton();
            this.operatorsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openOperatorListButton = new AppToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.showExpressionInfoButton = new AppToolStripButton();
            this.customValidationHelp = new AppHelpButton();
            this.defaultValidationHelp = new AppHelpButton();
            this.customValidationRadioButton = new System.Windows.Forms.RadioButton();
            this.defaultValidationRadioButton = new System.Windows.Forms.RadioButton();
            this.advancedTabPage = new ThemedTabPage();
            this.cookiesGroup = new System.Windows.Forms.GroupBox();
            this.cookiesBottomPanel = new System.Windows.Forms.Panel();
            this.cookiesTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cookiesTopPanel = new System.Windows.Forms.Panel();
            this.includeCookiesCheckbox = new System.Windows.Forms.CheckBox();
            this.includeCookiesHelp = new AppHelpButton();
            this.commandLineGroup = new System.Windows.Forms.GroupBox();
            this.ignoreExecutionHelp = new AppHelpButton();
            this.includeWithHttpMaster = new System.Windows.Forms.CheckBox();
            this.includeWithCommandLine = new System.Windows.Forms.CheckBox();
            this.authenticationGroup = new System.Windows.Forms.GroupBox();
            this.includeAuthenticationDataItemHelp = new AppHelpButton();
            this.useAuthenticationCheckbox = new System.Windows.Forms.CheckBox();
            this.percentEncodingGroup = new System.Windows.Forms.GroupBox();
            this.percentEncodeProjectRadioButton = new System.Windows.Forms.RadioButton();
            this.percentEncodeAlwaysRadioButton = new System.Windows.Forms.RadioButton();
            this.percentEncodeNeverRadioButton = new System.Windows.Forms.RadioButton();
            this.projectItemTabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.requestDataGroupBox.SuspendLayout();
            this.postPanel.SuspendLayout();
            this.urlGroupBox.SuspendLayout();
            this.urlTypeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.urlHintBox)).BeginInit();
            this.nameGroupBox.SuspendLayout();
            this.headersTabPage.SuspendLayout();
            this.headersRightPanel.SuspendLayout();
            this.headersBottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headersHintBox)).BeginInit();
            this.headersTopPanel.SuspendLayout();
            this.validationsTabPage.SuspendLayout();
            this.validationsRightPanel.SuspendLayout();
            this.validationExpressionViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.validationHintBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationGrid)).BeginInit();
            this.validationsTopPanel.SuspendLayout();
            this.validationToolStrip.SuspendLayout();
            this.advancedTabPage.SuspendLayout();
            this.cookiesGroup.SuspendLayout();
            this.cookiesBottomPanel.SuspendLayout();
            this.cookiesTopPanel.SuspendLayout();
            this.commandLineGroup.SuspendLayout();
            this.authenticationGroup.SuspendLayout();
            this.percentEncodingGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // projectItemTabControl
            // 
            this.projectItemTabControl.Controls.Add(this.generalTabPage);
            this.projectItemTabControl.Controls.Add(this.headersTabPage);
            this.projectItemTabControl.Controls.Add(this.validationsTabPage);
            this.projectItemTabControl.Controls.Add(this.advancedTabPage);
            this.projectItemTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectItemTabControl.EnableItemReorder = false;
            this.projectItemTabControl.ItemSize = new System.Drawing.Size(100, 20);
            this.projectItemTabControl.Location = new System.Drawing.Point(0, 0);
            this.projectItemTabControl.Name = "projectItemTabControl";
            this.projectItemTabControl.SelectedIndex = 0;
            this.projectItemTabControl.ShowToolTips = true;
            this.projectItemTabControl.Size = new System.Drawing.Size(735, 483);
            this.projectItemTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.projectItemTabControl.TabIndex = 0;
            this.projectItemTabControl.SelectedIndexChanged += new System.EventHandler(this.projectItemTabControl_SelectedIndexChanged);
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.requestDataGroupBox);
            this.generalTabPage.Controls.Add(this.urlGroupBox);
            this.generalTabPage.Controls.Add(this.nameGroupBox);
            this.generalTabPage.Location = new System.Drawing.Point(4, 24);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.generalTabPage.Size = new System.Drawing.Size(727, 455);
            this.generalTabPage.TabIndex = 0;
            this.generalTabPage.Text = "General";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // requestDataGroupBox
            // 
            this.requestDataGroupBox.Controls.Add(this.postPanel);
            this.requestDataGroupBox.Controls.Add(this.httpMethodComboBox);
            this.requestDataGroupBox.Controls.Add(this.label2);
            this.requestDataGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requestDataGroupBox.Location = new System.Drawing.Point(3, 212);
            this.requestDataGroupBox.Name = "requestDataGroupBox";
            this.requestDataGroupBox.Size = new System.Drawing.Size(721, 240);
            this.requestDataGroupBox.TabIndex = 2;
            this.requestDataGroupBox.TabStop = false;
            this.requestDataGroupBox.Text = "Request data";
            // 
            // postPanel
            // 
            this.postPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.postPanel.Controls.Add(this.uploadDataControl);
            this.postPanel.Location = new System.Drawing.Point(0, 45);
            this.postPanel.Name = "postPanel";
            this.postPanel.Size = new System.Drawing.Size(721, 187);
            this.postPanel.TabIndex = 1;
            // 
            // uploadDataControl
            // 
            this.uploadDataControl.BodySource = null;
            this.uploadDataControl.ContentType = "";
            this.uploadDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uploadDataControl.Location = new System.Drawing.Point(0, 0);
            this.uploadDataControl.Name = "uploadDataControl";
            this.uploadDataControl.RequestBody = "";
            this.uploadDataControl.Size = new System.Drawing.Size(721, 187);
            this.uploadDataControl.TabIndex = 0;
            this.uploadDataControl.UploadAsBase64 = false;
            this.uploadDataControl.DefineParameter += new System.EventHandler(this.uploadDataControl_DefineParameter);
            this.uploadDataControl.DefineChaining += new System.EventHandler(this.uploadDataControl_DefineChaining);
            // 
            // httpMethodComboBox
            // 
            this.httpMethodComboBox.FormattingEnabled = true;
            this.httpMethodComboBox.Location = new System.Drawing.Point(115, 20);
            this.httpMethodComboBox.Name = "httpMethodComboBox";
            this.httpMethodComboBox.Size = new System.Drawing.Size(297, 21);
            this.httpMethodComboBox.TabIndex = 0;
            this.httpMethodComboBox.TextChanged += new System.EventHandler(this.itemNameTextBox_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Method (verb):";
            // 
            // urlGroupBox
            // 
            this.urlGroupBox.Controls.Add(this.urlTypeGroupBox);
            this.urlGroupBox.Controls.Add(this.urlHintBox);
            this.urlGroupBox.Controls.Add(this.projectItemUrlHelp);
            this.urlGroupBox.Controls.Add(this.appendGlobalQueryStringHelp);
            this.urlGroupBox.Controls.Add(this.appendGlobalQueryStringCheckbox);
            this.urlGroupBox.Controls.Add(this.itemUrlTextBox);
            this.urlGroupBox.Controls.Add(this.label1);
            this.urlGroupBox.Controls.Add(this.urlActionButton);
            this.urlGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.urlGroupBox.Location = new System.Drawing.Point(3, 55);
            this.urlGroupBox.Name = "urlGroupBox";
            this.urlGroupBox.Size = new System.Drawing.Size(721, 157);
            this.urlGroupBox.TabIndex = 1;
            this.urlGroupBox.TabStop = false;
            this.urlGroupBox.Text = "URL";
            // 
            // urlTypeGroupBox
            // 
            this.urlTypeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.urlTypeGroupBox.Controls.Add(this.absoluteUrlRadioButton);
            this.urlTypeGroupBox.Controls.Add(this.relativeUrlRadioButton);
            this.urlTypeGroupBox.Controls.Add(this.globalUrlOnlyRadioButton);
            this.urlTypeGroupBox.Location = new System.Drawing.Point(115, 45);
            this.urlTypeGroupBox.Name = "urlTypeGroupBox";
            this.urlTypeGroupBox.Size = new System.Drawing.Size(600, 83);
            this.urlTypeGroupBox.TabIndex = 2;
            this.urlTypeGroupBox.TabStop = false;
            this.urlTypeGroupBox.Text = "Type of the specified URL";
            // 
            // absoluteUrlRadioButton
            // 
            this.absoluteUrlRadioButton.AutoSize = true;
            this.absoluteUrlRadioButton.Location = new System.Drawing.Point(10, 15);
            this.absoluteUrlRadioButton.Name = "absoluteUrlRadioButton";
            this.absoluteUrlRadioButton.Size = new System.Drawing.Size(505, 17);
            this.absoluteUrlRadioButton.TabIndex = 1;
            this.absoluteUrlRadioButton.TabStop = true;
            this.absoluteUrlRadioButton.Text = "Absolute URL; global URL data specified in project properties will be ignored whe" +
                "n executing requests";
            this.absoluteUrlRadioButton.UseVisualStyleBackColor = true;
            this.absoluteUrlRadioButton.CheckedChanged += new System.EventHandler(this.absoluteUrlRadioButton_CheckedChanged);
            // 
            // relativeUrlRadioButton
            // 
            this.relativeUrlRadioButton.AutoSize = true;
            this.relativeUrlRadioButton.Location = new System.Drawing.Point(10, 37);
            this.relativeUrlRadioButton.Name = "relativeUrlRadioButton";
            this.relativeUrlRadioButton.Size = new System.Drawing.Size(519, 17);
            this.relativeUrlRadioButton.TabIndex = 2;
            this.relativeUrlRadioButton.TabStop = true;
            this.relativeUrlRadioButton.Text = "Relative URL; global URL data specified in project properties will be prepended w" +
                "hen executing requests";
            this.relativeUrlRadioButton.UseVisualStyleBackColor = true;
            this.relativeUrlRadioButton.CheckedChanged += new System.EventHandler(this.relativeUrlRadioButton_CheckedChanged);
            // 
            // globalUrlOnlyRadioButton
            // 
            this.globalUrlOnlyRadioButton.AutoSize = true;
            this.globalUrlOnlyRadioButton.Location = new System.Drawing.Point(10, 59);
            this.globalUrlOnlyRadioButton.Name = "globalUrlOnlyRadioButton";
            this.globalUrlOnlyRadioButton.Size = new System.Drawing.Size(526, 17);
            this.globalUrlOnlyRadioButton.TabIndex = 3;
            this.globalUrlOnlyRadioButton.TabStop = true;
            this.globalUrlOnlyRadioButton.Text = "Global URL only; only global URL data specified in project properties will be us" +
                "ed when executing requests";
            this.globalUrlOnlyRadioButton.UseVisualStyleBackColor = true;
            this.globalUrlOnlyRadioButton.CheckedChanged += new System.EventHandler(this.globalUrlOnlyRadioButton_CheckedChanged);
            // 
            // urlHintBox
            // 
            this.urlHintBox.Image = ((System.Drawing.Image)(resources.GetObject("urlHintBox.Image")));
            this.urlHintBox.Location = new System.Drawing.Point(11, 22);
            this.urlHintBox.Name = "urlHintBox";
            this.urlHintBox.Size = new System.Drawing.Size(16, 16);
            this.urlHintBox.TabIndex = 31;
            this.urlHintBox.TabStop = false;
            // 
            // projectItemUrlHelp
            // 
            this.projectItemUrlHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.projectItemUrlHelp.HelpId = "projectItemUrl";
            this.projectItemUrlHelp.Location = new System.Drawing.Point(644, 18);
            this.projectItemUrlHelp.Name = "projectItemUrlHelp";
            this.projectItemUrlHelp.Size = new System.Drawing.Size(23, 22);
            this.projectItemUrlHelp.TabIndex = 29;
            this.projectItemUrlHelp.TabStop = false;
            this.projectItemUrlHelp.UseVisualStyleBackColor = true;
            this.projectItemUrlHelp.Visible = false;
            // 
            // appendGlobalQueryStringHelp
            // 
            this.appendGlobalQueryStringHelp.HelpId = "appendGlobalQueryString";
            this.appendGlobalQueryStringHelp.Image = global::HttpMaster.Windows.Properties.Resources.info;
            this.appendGlobalQueryStringHelp.Location = new System.Drawing.Point(417, 131);
            this.appendGlobalQueryStringHelp.Name = "appendGlobalQueryStringHelp";
            this.appendGlobalQueryStringHelp.Size = new System.Drawing.Size(23, 22);
            this.appendGlobalQueryStringHelp.TabIndex = 30;
            this.appendGlobalQueryStringHelp.TabStop = false;
            this.appendGlobalQueryStringHelp.UseVisualStyleBackColor = true;
            // 
            // appendGlobalQueryStringCheckbox
            // 
            this.appendGlobalQueryStringCheckbox.AutoSize = true;
            this.appendGlobalQueryStringCheckbox.Location = new System.Drawing.Point(115, 135);
            this.appendGlobalQueryStringCheckbox.Name = "appendGlobalQueryStringCheckbox";
            this.appendGlobalQueryStringCheckbox.Size = new System.Drawing.Size(296, 17);
            this.appendGlobalQueryStringCheckbox.TabIndex = 3;
            this.appendGlobalQueryStringCheckbox.Text = "Append global query string data when executing requests";
            this.appendGlobalQueryStringCheckbox.UseVisualStyleBackColor = true;
            this.appendGlobalQueryStringCheckbox.CheckedChanged += new System.EventHandler(this.itemNameTextBox_TextChanged);
            // 
            // itemUrlTextBox
            // 
            this.itemUrlTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemUrlTextBox.DisableChangeNotification = false;
            this.itemUrlTextBox.Location = new System.Drawing.Point(115, 20);
            this.itemUrlTextBox.Name = "itemUrlTextBox";
            this.itemUrlTextBox.RenamedItems = null;
            this.itemUrlTextBox.Size = new System.Drawing.Size(575, 20);
            this.itemUrlTextBox.TabIndex = 0;
            this.itemUrlTextBox.ValidationField = false;
            this.itemUrlTextBox.TextChanged += new System.EventHandler(this.itemNameTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "URL:";
            // 
            // urlActionButton
            // 
            this.urlActionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.urlActionButton.AssociatedTextBox = null;
            this.urlActionButton.AutoSize = false;
            this.urlActionButton.BackColor = System.Drawing.Color.Transparent;
            this.urlActionButton.CurrentProject = null;
            this.urlActionButton.Dock = System.Windows.Forms.DockStyle.None;
            this.urlActionButton.DynamicParameterHtmlParseSupported = false;
            this.urlActionButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.urlActionButton.GripMargin = new System.Windows.Forms.Padding(0);
            this.urlActionButton.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.urlActionButton.HideBrowseFiles = false;
            this.urlActionButton.HideChainings = false;
            this.urlActionButton.HideDefaultValue = false;
            this.urlActionButton.HideHelp = false;
            this.urlActionButton.HideParameters = false;
            this.urlActionButton.HideParseForm = false;
            this.urlActionButton.IgnoreLineBreaks = false;
            this.urlActionButton.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.urlActionButton.Location = new System.Drawing.Point(692, 20);
            this.urlActionButton.MultiPartUploadType = false;
            this.urlActionButton.Name = "urlActionButton";
            this.urlActionButton.Padding = new System.Windows.Forms.Padding(0);
            this.urlActionButton.ProjectChanged = false;
            this.urlActionButton.RequestBody = null;
            this.urlActionButton.RequestBuildLocation = null;
            this.urlActionButton.RequestEncoding = null;
            this.urlActionButton.Size = new System.Drawing.Size(26, 26);
            this.urlActionButton.TabIndex = 1;
            this.urlActionButton.TabStop = true;
            this.urlActionButton.Text = "appActionToolStrip1";
            this.urlActionButton.ShowHelp += new System.EventHandler(this.urlActionButton_ShowHelp);
            this.urlActionButton.DefineParameter += new System.EventHandler(this.urlActionButton_DefineParameter);
            this.urlActionButton.DefineChaining += new System.EventHandler(this.urlActionButton_DefineChaining);
            // 
            // nameGroupBox
            // 
            this.nameGroupBox.Controls.Add(this.itemNameTextBox);
            this.nameGroupBox.Controls.Add(this.label3);
            this.nameGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.nameGroupBox.Location = new System.Drawing.Point(3, 3);
            this.nameGroupBox.Name = "nameGroupBox";
            this.nameGroupBox.Size = new System.Drawing.Size(721, 52);
            this.nameGroupBox.TabIndex = 0;
            this.nameGroupBox.TabStop = false;
            this.nameGroupBox.Text = "Basic data";
            // 
            // itemNameTextBox
            // 
            this.itemNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemNameTextBox.Location = new System.Drawing.Point(115, 20);
            this.itemNameTextBox.Name = "itemNameTextBox";
            this.itemNameTextBox.Size = new System.Drawing.Size(600, 20);
            this.itemNameTextBox.TabIndex = 0;
            this.itemNameTextBox.TextChanged += new System.EventHandler(this.itemNameTextBox_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Request item name:";
            // 
            // headersTabPage
            // 
            this.headersTabPage.Controls.Add(this.headersRightPanel);
            this.headersTabPage.Controls.Add(this.headersLeftPanel);
            this.headersTabPage.Controls.Add(this.headersBottomPanel);
            this.headersTabPage.Controls.Add(this.headersTopPanel);
            this.headersTabPage.Location = new System.Drawing.Point(4, 24);
            this.headersTabPage.Name = "headersTabPage";
            this.headersTabPage.Size = new System.Drawing.Size(727, 455);
            this.headersTabPage.TabIndex = 1;
            this.headersTabPage.Text = "Headers";
            this.headersTabPage.UseVisualStyleBackColor = true;
            // 
            // headersRightPanel
            // 
            this.headersRightPanel.Controls.Add(this.headersCheckedListBox);
            this.headersRightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headersRightPanel.Location = new System.Drawing.Point(28, 80);
            this.headersRightPanel.Name = "headersRightPanel";
            this.headersRightPanel.Size = new System.Drawing.Size(699, 200);
            this.headersRightPanel.TabIndex = 3;
            // 
            // headersCheckedListBox
            // 
            this.headersCheckedListBox.CheckOnClick = true;
            this.headersCheckedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headersCheckedListBox.FormattingEnabled = true;
            this.headersCheckedListBox.IntegralHeight = false;
            this.headersCheckedListBox.Location = new System.Drawing.Point(0, 0);
            this.headersCheckedListBox.Name = "headersCheckedListBox";
            this.headersCheckedListBox.Size = new System.Drawing.Size(699, 200);
            this.headersCheckedListBox.TabIndex = 0;
            this.headersCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.headersCheckedListBox_ItemCheck);
            // 
            // headersLeftPanel
            // 
            this.headersLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.headersLeftPanel.Location = new System.Drawing.Point(0, 80);
            this.headersLeftPanel.Name = "headersLeftPanel";
            this.headersLeftPanel.Size = new System.Drawing.Size(28, 200);
            this.headersLeftPanel.TabIndex = 37;
            // 
            // headersBottomPanel
            // 
            this.headersBottomPanel.Controls.Add(this.additionalRequestHeadersHelp);
            this.headersBottomPanel.Controls.Add(this.headersHintBox);
            this.headersBottomPanel.Controls.Add(this.headersActionButton);
            this.headersBottomPanel.Controls.Add(this.label6);
            this.headersBottomPanel.Controls.Add(this.headersTextBox);
            this.headersBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.headersBottomPanel.Location = new System.Drawing.Point(0, 280);
            this.headersBottomPanel.Name = "headersBottomPanel";
            this.headersBottomPanel.Size = new System.Drawing.Size(727, 175);
            this.headersBottomPanel.TabIndex = 5;
            // 
            // additionalRequestHeadersHelp
            // 
            this.additionalRequestHeadersHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.additionalRequestHeadersHelp.HelpId = "projectItemRequestHeaders";
            this.additionalRequestHeadersHelp.Location = new System.Drawing.Point(547, 30);
            this.additionalRequestHeadersHelp.Name = "additionalRequestHeadersHelp";
            this.additionalRequestHeadersHelp.Size = new System.Drawing.Size(23, 22);
            this.additionalRequestHeadersHelp.TabIndex = 35;
            this.additionalRequestHeadersHelp.TabStop = false;
            this.additionalRequestHeadersHelp.UseVisualStyleBackColor = true;
            this.additionalRequestHeadersHelp.Visible = false;
            // 
            // headersHintBox
            // 
            this.headersHintBox.Image = ((System.Drawing.Image)(resources.GetObject("headersHintBox.Image")));
            this.headersHintBox.Location = new System.Drawing.Point(8, 9);
            this.headersHintBox.Name = "headersHintBox";
            this.headersHintBox.Size = new System.Drawing.Size(16, 16);
            this.headersHintBox.TabIndex = 33;
            this.headersHintBox.TabStop = false;
            // 
            // headersActionButton
            // 
            this.headersActionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.headersActionButton.AssociatedTextBox = null;
            this.headersActionButton.AutoSize = false;
            this.headersActionButton.BackColor = System.Drawing.Color.Transparent;
            this.headersActionButton.CurrentProject = null;
            this.headersActionButton.Dock = System.Windows.Forms.DockStyle.None;
            this.headersActionButton.DynamicParameterHtmlParseSupported = false;
            this.headersActionButton.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.headersActionButton.GripMargin = new System.Windows.Forms.Padding(0);
            this.headersActionButton.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.headersActionButton.HideBrowseFiles = false;
            this.headersActionButton.HideChainings = false;
            this.headersActionButton.HideDefaultValue = false;
            this.headersActionButton.HideHelp = false;
            this.headersActionButton.HideParameters = false;
            this.headersActionButton.HideParseForm = false;
            this.headersActionButton.IgnoreLineBreaks = false;
            this.headersActionButton.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.headersActionButton.Location = new System.Drawing.Point(701, 30);
            this.headersActionButton.MultiPartUploadType = false;
            this.headersActionButton.Name = "headersActionButton";
            this.headersActionButton.Padding = new System.Windows.Forms.Padding(0);
            this.headersActionButton.ProjectChanged = false;
            this.headersActionButton.RequestBody = null;
            this.headersActionButton.RequestBuildLocation = null;
            this.headersActionButton.RequestEncoding = null;
            this.headersActionButton.Size = new System.Drawing.Size(26, 26);
            this.headersActionButton.TabIndex = 5;
            this.headersActionButton.TabStop = true;
            this.headersActionButton.Text = "appActionToolStrip1";
            this.headersActionButton.ShowHelp += new System.EventHandler(this.headersActionButton_ShowHelp);
            this.headersActionButton.DefineParameter += new System.EventHandler(this.headersActionButton_DefineParameter);
            this.headersActionButton.DefineChaining += new System.EventHandler(this.headersActionButton_DefineChaining);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(662, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Additionally include the following headers with every request (headers specified" +
                " here override included project headers with the same name)";
            // 
            // headersTextBox
            // 
            this.headersTextBox.AcceptsReturn = true;
            this.headersTextBox.AcceptsTab = true;
            this.headersTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headersTextBox.DisableChangeNotification = false;
            this.headersTextBox.Location = new System.Drawing.Point(8, 30);
            this.headersTextBox.MaxLength = 0;
            this.headersTextBox.Multiline = true;
            this.headersTextBox.Name = "headersTextBox";
            this.headersTextBox.RenamedItems = null;
            this.headersTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.headersTextBox.Size = new System.Drawing.Size(691, 140);
            this.headersTextBox.TabIndex = 0;
            this.headersTextBox.ValidationField = false;
            this.headersTextBox.TextChanged += new System.EventHandler(this.itemNameTextBox_TextChanged);
            // 
            // headersTopPanel
            // 
            this.headersTopPanel.Controls.Add(this.manageProjectHeadersButton);
            this.headersTopPanel.Controls.Add(this.includeSelectedHeadersRadioButton);
            this.headersTopPanel.Controls.Add(this.excludeAllHeadersRadioButton);
            this.headersTopPanel.Controls.Add(this.includeAllHeadersRadioButton);
            this.headersTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headersTopPanel.Location = new System.Drawing.Point(0, 0);
            this.headersTopPanel.Name = "headersTopPanel";
            this.headersTopPanel.Size = new System.Drawing.Size(727, 80);
            this.headersTopPanel.TabIndex = 0;
            // 
            // manageProjectHeadersButton
            // 
            this.manageProjectHeadersButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.manageProjectHeadersButton.Location = new System.Drawing.Point(577, 55);
            this.manageProjectHeadersButton.Name = "manageProjectHeadersButton";
            this.manageProjectHeadersButton.Size = new System.Drawing.Size(150, 23);
            this.manageProjectHeadersButton.TabIndex = 4;
            this.manageProjectHeadersButton.Text = "Manage Project Headers";
            this.manageProjectHeadersButton.UseVisualStyleBackColor = true;
            this.manageProjectHeadersButton.ButtonClickEvent += new System.EventHandler(this.manageProjectHeadersButton_ButtonClickEvent);
            // 
            // includeSelectedHeadersRadioButton
            // 
            this.includeSelectedHeadersRadioButton.AutoSize = true;
            this.includeSelectedHeadersRadioButton.Location = new System.Drawing.Point(8, 58);
            this.includeSelectedHeadersRadioButton.Name = "includeSelectedHeadersRadioButton";
            this.includeSelectedHeadersRadioButton.Size = new System.Drawing.Size(317, 17);
            this.includeSelectedHeadersRadioButton.TabIndex = 2;
            this.includeSelectedHeadersRadioButton.Text = "Include selected project headers when executing request item";
            this.includeSelectedHeadersRadioButton.UseVisualStyleBackColor = true;
            this.includeSelectedHeadersRadioButton.CheckedChanged += new System.EventHandler(this.includeSelectedHeadersRadioButton_CheckedChanged);
            // 
            // excludeAllHeadersRadioButton
            // 
            this.excludeAllHeadersRadioButton.AutoSize = true;
            this.excludeAllHeadersRadioButton.Location = new System.Drawing.Point(8, 33);
            this.excludeAllHeadersRadioButton.Name = "excludeAllHeadersRadioButton";
            this.excludeAllHeadersRadioButton.Size = new System.Drawing.Size(290, 17);
            this.excludeAllHeadersRadioButton.TabIndex = 1;
            this.excludeAllHeadersRadioButton.Text = "Exclude all project headers when executing request item";
            this.excludeAllHeadersRadioButton.UseVisualStyleBackColor = true;
            this.excludeAllHeadersRadioButton.CheckedChanged += new System.EventHandler(this.excludeAllHeadersRadioButton_CheckedChanged);
            // 
            // includeAllHeadersRadioButton
            // 
            this.includeAllHeadersRadioButton.AutoSize = true;
            this.includeAllHeadersRadioButton.Location = new System.Drawing.Point(8, 8);
            this.includeAllHeadersRadioButton.Name = "includeAllHeadersRadioButton";
            this.includeAllHeadersRadioButton.Size = new System.Drawing.Size(287, 17);
            this.includeAllHeadersRadioButton.TabIndex = 0;
            this.includeAllHeadersRadioButton.Text = "Include all project headers when executing request item";
            this.includeAllHeadersRadioButton.UseVisualStyleBackColor = true;
            this.includeAllHeadersRadioButton.CheckedChanged += new System.EventHandler(this.includeAllHeadersRadioButton_CheckedChanged);
            // 
            // validationsTabPage
            // 
            this.validationsTabPage.Controls.Add(this.validationsRightPanel);
            this.validationsTabPage.Controls.Add(this.validationsLeftPanel);
            this.validationsTabPage.Controls.Add(this.validationsTopPanel);
            this.validationsTabPage.Location = new System.Drawing.Point(4, 24);
            this.validationsTabPage.Name = "validationsTabPage";
            this.validationsTabPage.Size = new System.Drawing.Size(727, 455);
            this.validationsTabPage.TabIndex = 1;
            this.validationsTabPage.Text = "Validation";
            this.validationsTabPage.UseVisualStyleBackColor = true;
            // 
            // validationsRightPanel
            // 
            this.validationsRightPanel.Controls.Add(this.validationExpressionViewPanel);
            this.validationsRightPanel.Controls.Add(this.validationGrid);
            this.validationsRightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.validationsRightPanel.Location = new System.Drawing.Point(28, 80);
            this.validationsRightPanel.Name = "validationsRightPanel";
            this.validationsRightPanel.Size = new System.Drawing.Size(699, 375);
            this.validationsRightPanel.TabIndex = 37;
            // 
            // validationExpressionViewPanel
            // 
            this.validationExpressionViewPanel.Controls.Add(this.label7);
            this.validationExpressionViewPanel.Controls.Add(this.validationHintBox);
            this.validationExpressionViewPanel.Controls.Add(this.validationTextBox);
            this.validationExpressionViewPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.validationExpressionViewPanel.Location = new System.Drawing.Point(0, 0);
            this.validationExpressionViewPanel.Name = "validationExpressionViewPanel";
            this.validationExpressionViewPanel.Size = new System.Drawing.Size(699, 50);
            this.validationExpressionViewPanel.TabIndex = 34;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 34;
            this.label7.Text = "Expression:";
            // 
            // validationHintBox
            // 
            this.validationHintBox.Image = ((System.Drawing.Image)(resources.GetObject("validationHintBox.Image")));
            this.validationHintBox.Location = new System.Drawing.Point(0, 2);
            this.validationHintBox.Name = "validationHintBox";
            this.validationHintBox.Size = new System.Drawing.Size(16, 16);
            this.validationHintBox.TabIndex = 33;
            this.validationHintBox.TabStop = false;
            // 
            // validationTextBox
            // 
            this.validationTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.validationTextBox.DisableChangeNotification = false;
            this.validationTextBox.Location = new System.Drawing.Point(83, 0);
            this.validationTextBox.Name = "validationTextBox";
            this.validationTextBox.RenamedItems = null;
            this.validationTextBox.Size = new System.Drawing.Size(610, 20);
            this.validationTextBox.TabIndex = 1;
            this.validationTextBox.ValidationField = false;
            this.validationTextBox.TextChanged += new System.EventHandler(this.itemNameTextBox_TextChanged);
            this.validationTextBox.Enter += new System.EventHandler(this.validationTextBox_Enter);
            this.validationTextBox.Leave += new System.EventHandler(this.validationTextBox_Leave);
            // 
            // validationGrid
            // 
            this.validationGrid.AllowUserToAddRows = false;
            this.validationGrid.AllowUserToDeleteRows = false;
            this.validationGrid.AllowUserToResizeRows = false;
            this.validationGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.validationGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.validationGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.operatorColumn,
            this.validationColumn});
            this.validationGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.validationGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.validationGrid.Location = new System.Drawing.Point(0, 0);
            this.validationGrid.MultiSelect = false;
            this.validationGrid.Name = "validationGrid";
            this.validationGrid.RowHeadersVisible = false;
            this.validationGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.validationGrid.Size = new System.Drawing.Size(699, 375);
            this.validationGrid.TabIndex = 0;
            this.validationGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.validationGrid_CellValueChanged);
            this.validationGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.validationGrid_CurrentCellDirtyStateChanged);
            this.validationGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.validationGrid_EditingControlShowing);
            this.validationGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.validationGrid_RowEnter);
            this.validationGrid.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.validationGrid_RowLeave);
            this.validationGrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.validationGrid_RowsAdded);
            this.validationGrid.EnabledChanged += new System.EventHandler(this.validationGrid_EnabledChanged);
            // 
            // operatorColumn
            // 
            this.operatorColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.operatorColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.operatorColumn.HeaderText = "Operator";
            this.operatorColumn.Name = "operatorColumn";
            this.operatorColumn.Width = 80;
            // 
            // validationColumn
            // 
            this.validationColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.validationColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.validationColumn.HeaderText = "Validation rule";
            this.validationColumn.Name = "validationColumn";
            this.validationColumn.Width = 300;
            // 
            // validationsLeftPanel
            // 
            this.validationsLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.validationsLeftPanel.Location = new System.Drawing.Point(0, 80);
            this.validationsLeftPanel.Name = "validationsLeftPanel";
            this.validationsLeftPanel.Size = new System.Drawing.Size(28, 375);
            this.validationsLeftPanel.TabIndex = 36;
            // 
            // validationsTopPanel
            // 
            this.validationsTopPanel.Controls.Add(this.validationRuleHelp);
            this.validationsTopPanel.Controls.Add(this.validationToolStrip);
            this.validationsTopPanel.Controls.Add(this.customValidationHelp);
            this.validationsTopPanel.Controls.Add(this.defaultValidationHelp);
            this.validationsTopPanel.Controls.Add(this.customValidationRadioButton);
            this.validationsTopPanel.Controls.Add(this.defaultValidationRadioButton);
            this.validationsTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.validationsTopPanel.Location = new System.Drawing.Point(0, 0);
            this.validationsTopPanel.Name = "validationsTopPanel";
            this.validationsTopPanel.Size = new System.Drawing.Size(727, 80);
            this.validationsTopPanel.TabIndex = 0;
            // 
            // validationRuleHelp
            // 
            this.validationRuleHelp.HelpId = "validationRule";
            this.validationRuleHelp.Location = new System.Drawing.Point(197, 56);
            this.validationRuleHelp.Name = "validationRuleHelp";
            this.validationRuleHelp.Size = new System.Drawing.Size(23, 22);
            this.validationRuleHelp.TabIndex = 35;
            this.validationRuleHelp.TabStop = false;
            this.validationRuleHelp.UseVisualStyleBackColor = true;
            this.validationRuleHelp.Visible = false;
            // 
            // validationToolStrip
            // 
            this.validationToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.validationToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.validationToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.validationToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.switchValidationViewButton,
            this.toolStripSeparator1,
            this.addValidationButton,
            this.deleteValidationButton,
            this.openValidationListButton,
            this.defineValidationButton,
            this.operatorsSeparator,
            this.openOperatorListButton,
            this.toolStripSeparator2,
            this.showExpressionInfoButton});
            this.validationToolStrip.Location = new System.Drawing.Point(28, 55);
            this.validationToolStrip.Name = "validationToolStrip";
            this.validationToolStrip.Size = new System.Drawing.Size(182, 25);
            this.validationToolStrip.TabIndex = 2;
            this.validationToolStrip.TabStop = true;
            this.validationToolStrip.Text = "toolStrip1";
            // 
            // switchValidationViewButton
            // 
            this.switchValidationViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.switchValidationViewButton.Image = ((System.Drawing.Image)(resources.GetObject("switchValidationViewButton.Image")));
            this.switchValidationViewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.switchValidationViewButton.Name = "switchValidationViewButton";
            this.switchValidationViewButton.Size = new System.Drawing.Size(23, 22);
            this.switchValidationViewButton.Text = "toolStripButton1";
            this.switchValidationViewButton.ToolTipText = "Switch between designer and expression view";
            this.switchValidationViewButton.ButtonClickEvent += new System.EventHandler(this.switchValidationViewButton_ButtonClickEvent);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // addValidationButton
            // 
            this.addValidationButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addValidationButton.Image = ((System.Drawing.Image)(resources.GetObject("addValidationButton.Image")));
            this.addValidationButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addValidationButton.Name = "addValidationButton";
            this.addValidationButton.Size = new System.Drawing.Size(23, 22);
            this.addValidationButton.ToolTipText = "Add new validation row";
            this.addValidationButton.ButtonClickEvent += new System.EventHandler(this.addValidationButton_ButtonClickEvent);
            // 
            // deleteValidationButton
            // 
            this.deleteValidationButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteValidationButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteValidationButton.Image")));
            this.deleteValidationButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteValidationButton.Name = "deleteValidationButton";
            this.deleteValidationButton.Size = new System.Drawing.Size(23, 22);
            this.deleteValidationButton.Tag = "";
            this.deleteValidationButton.ToolTipText = "Delete selected validation row";
            this.deleteValidationButton.ButtonClickEvent += new System.EventHandler(this.deleteValidationButton_ButtonClickEvent);
            // 
            // openValidationListButton
            // 
            this.openValidationListButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openValidationListButton.Enabled = false;
            this.openValidationListButton.Image = ((System.Drawing.Image)(resources.GetObject("openValidationListButton.Image")));
            this.openValidationListButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openValidationListButton.Name = "openValidationListButton";
            this.openValidationListButton.Size = new System.Drawing.Size(23, 22);
            this.openValidationListButton.ToolTipText = "Insert validation (Ctrl+Space)";
            this.openValidationListButton.ButtonClickEvent += new System.EventHandler(this.openValidationListButton_ButtonClickEvent);
            // 
            // defineValidationButton
            // 
            this.defineValidationButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.defineValidationButton.Image = ((System.Drawing.Image)(resources.GetObject("defineValidationButton.Image")));
            this.defineValidationButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.defineValidationButton.Name = "defineValidationButton";
            this.defineValidationButton.Size = new System.Drawing.Size(23, 22);
            this.defineValidationButton.Text = "Define new project validation";
            this.defineValidationButton.ButtonClickEvent += new System.EventHandler(this.defineValidationButton_ButtonClickEvent);
            // 
            // operatorsSeparator
            // 
            this.operatorsSeparator.Name = "operatorsSeparator";
            this.operatorsSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // openOperatorListButton
            // 
            this.openOperatorListButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openOperatorListButton.Enabled = false;
            this.openOperatorListButton.Image = ((System.Drawing.Image)(resources.GetObject("openOperatorListButton.Image")));
            this.openOperatorListButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openOperatorListButton.Name = "openOperatorListButton";
            this.openOperatorListButton.Size = new System.Drawing.Size(23, 22);
            this.openOperatorListButton.ToolTipText = "Insert operator (Ctrl+Shift+Space)";
            this.openOperatorListButton.ButtonClickEvent += new System.EventHandler(this.openOperatorListButton_ButtonClickEvent);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // showExpressionInfoButton
            // 
            this.showExpressionInfoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.showExpressionInfoButton.Image = ((System.Drawing.Image)(resources.GetObject("showExpressionInfoButton.Image")));
            this.showExpressionInfoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showExpressionInfoButton.Name = "showExpressionInfoButton";
            this.showExpressionInfoButton.Size = new System.Drawing.Size(23, 22);
            this.showExpressionInfoButton.Text = "toolStripButton1";
            this.showExpressionInfoButton.ToolTipText = "Show info";
            this.showExpressionInfoButton.ButtonClickEvent += new System.EventHandler(this.showExpressionInfoButton_ButtonClickEvent);
            // 
            // customValidationHelp
            // 
            this.customValidationHelp.HelpId = "customItemValidation";
            this.customValidationHelp.Image = global::HttpMaster.Windows.Properties.Resources.info;
            this.customValidationHelp.Location = new System.Drawing.Point(384, 30);
            this.customValidationHelp.Name = "customValidationHelp";
            this.customValidationHelp.Size = new System.Drawing.Size(23, 22);
            this.customValidationHelp.TabIndex = 34;
            this.customValidationHelp.TabStop = false;
            this.customValidationHelp.UseVisualStyleBackColor = true;
            // 
            // defaultValidationHelp
            // 
            this.defaultValidationHelp.HelpId = "defaultItemValidation";
            this.defaultValidationHelp.Image = global::HttpMaster.Windows.Properties.Resources.info;
            this.defaultValidationHelp.Location = new System.Drawing.Point(384, 5);
            this.defaultValidationHelp.Name = "defaultValidationHelp";
            this.defaultValidationHelp.Size = new System.Drawing.Size(23, 22);
            this.defaultValidationHelp.TabIndex = 33;
            this.defaultValidationHelp.TabStop = false;
            this.defaultValidationHelp.UseVisualStyleBackColor = true;
            // 
            // customValidationRadioButton
            // 
            this.customValidationRadioButton.AutoSize = true;
            this.customValidationRadioButton.Location = new System.Drawing.Point(8, 33);
            this.customValidationRadioButton.Name = "customValidationRadioButton";
            this.customValidationRadioButton.Size = new System.Drawing.Size(370, 17);
            this.customValidationRadioButton.TabIndex = 1;
            this.customValidationRadioButton.Text = "Execution of this item is successful if it passes the following validation rule";
            this.customValidationRadioButton.UseVisualStyleBackColor = true;
            this.customValidationRadioButton.CheckedChanged += new System.EventHandler(this.customValidationRadioButton_CheckedChanged);
            // 
            // defaultValidationRadioButton
            // 
            this.defaultValidationRadioButton.AutoSize = true;
            this.defaultValidationRadioButton.Location = new System.Drawing.Point(8, 8);
            this.defaultValidationRadioButton.Name = "defaultValidationRadioButton";
            this.defaultValidationRadioButton.Size = new System.Drawing.Size(358, 17);
            this.defaultValidationRadioButton.TabIndex = 0;
            this.defaultValidationRadioButton.Text = "Execution of this item is successful if it passes default system validation";
            this.defaultValidationRadioButton.UseVisualStyleBackColor = true;
            this.defaultValidationRadioButton.CheckedChanged += new System.EventHandler(this.defaultValidationRadioButton_CheckedChanged);
            // 
            // advancedTabPage
            // 
            this.advancedTabPage.Controls.Add(this.cookiesGroup);
            this.advancedTabPage.Controls.Add(this.commandLineGroup);
            this.advancedTabPage.Controls.Add(this.authenticationGroup);
            this.advancedTabPage.Controls.Add(this.percentEncodingGroup);
            this.advancedTabPage.Location = new System.Drawing.Point(4, 24);
            this.advancedTabPage.Name = "advancedTabPage";
            this.advancedTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.advancedTabPage.Size = new System.Drawing.Size(727, 455);
            this.advancedTabPage.TabIndex = 1;
            this.advancedTabPage.Text = "Advanced";
            this.advancedTabPage.UseVisualStyleBackColor = true;
            // 
            // cookiesGroup
            // 
            this.cookiesGroup.Controls.Add(this.cookiesBottomPanel);
            this.cookiesGroup.Controls.Add(this.cookiesTopPanel);
            this.cookiesGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cookiesGroup.Location = new System.Drawing.Point(3, 213);
            this.cookiesGroup.Name = "cookiesGroup";
            this.cookiesGroup.Size = new System.Drawing.Size(721, 239);
            this.cookiesGroup.TabIndex = 3;
            this.cookiesGroup.TabStop = false;
            this.cookiesGroup.Text = "Cookies";
            // 
            // cookiesBottomPanel
            // 
            this.cookiesBottomPanel.Controls.Add(this.cookiesTextBox);
            this.cookiesBottomPanel.Controls.Add(this.label5);
            this.cookiesBottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cookiesBottomPanel.Enabled = false;
            this.cookiesBottomPanel.Location = new System.Drawing.Point(3, 40);
            this.cookiesBottomPanel.Name = "cookiesBottomPanel";
            this.cookiesBottomPanel.Size = new System.Drawing.Size(715, 196);
            this.cookiesBottomPanel.TabIndex = 1;
            // 
            // cookiesTextBox
            // 
            this.cookiesTextBox.AcceptsReturn = true;
            this.cookiesTextBox.AcceptsTab = true;
            this.cookiesTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cookiesTextBox.Location = new System.Drawing.Point(0, 20);
            this.cookiesTextBox.MaxLength = 0;
            this.cookiesTextBox.Multiline = true;
            this.cookiesTextBox.Name = "cookiesTextBox";
            this.cookiesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cookiesTextBox.Size = new System.Drawing.Size(715, 176);
            this.cookiesTextBox.TabIndex = 1;
            this.cookiesTextBox.TextChanged += new System.EventHandler(this.itemNameTextBox_TextChanged);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(715, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "Include only the following cookies with the next request (specify one cookie name" +
                " per line)";
            // 
            // cookiesTopPanel
            // 
            this.cookiesTopPanel.Controls.Add(this.includeCookiesCheckbox);
            this.cookiesTopPanel.Controls.Add(this.includeCookiesHelp);
            this.cookiesTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.cookiesTopPanel.Location = new System.Drawing.Point(3, 16);
            this.cookiesTopPanel.Name = "cookiesTopPanel";
            this.cookiesTopPanel.Size = new System.Drawing.Size(715, 24);
            this.cookiesTopPanel.TabIndex = 0;
            // 
            // includeCookiesCheckbox
            // 
            this.includeCookiesCheckbox.AutoSize = true;
            this.includeCookiesCheckbox.Location = new System.Drawing.Point(3, 4);
            this.includeCookiesCheckbox.Name = "includeCookiesCheckbox";
            this.includeCookiesCheckbox.Size = new System.Drawing.Size(338, 17);
            this.includeCookiesCheckbox.TabIndex = 0;
            this.includeCookiesCheckbox.Text = "Include cookies received in previous request with the next request";
            this.includeCookiesCheckbox.UseVisualStyleBackColor = true;
            this.includeCookiesCheckbox.CheckedChanged += new System.EventHandler(this.includeCookiesCheckbox_CheckedChanged);
            // 
            // includeCookiesHelp
            // 
            this.includeCookiesHelp.HelpId = "includeCookiesSubsequent";
            this.includeCookiesHelp.Image = global::HttpMaster.Windows.Properties.Resources.info;
            this.includeCookiesHelp.Location = new System.Drawing.Point(347, 0);
            this.includeCookiesHelp.Name = "includeCookiesHelp";
            this.includeCookiesHelp.Size = new System.Drawing.Size(23, 22);
            this.includeCookiesHelp.TabIndex = 31;
            this.includeCookiesHelp.TabStop = false;
            this.includeCookiesHelp.UseVisualStyleBackColor = true;
            // 
            // commandLineGroup
            // 
            this.commandLineGroup.Controls.Add(this.ignoreExecutionHelp);
            this.commandLineGroup.Controls.Add(this.includeWithHttpMaster);
            this.commandLineGroup.Controls.Add(this.includeWithCommandLine);
            this.commandLineGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.commandLineGroup.Location = new System.Drawing.Point(3, 143);
            this.commandLineGroup.Name = "commandLineGroup";
            this.commandLineGroup.Size = new System.Drawing.Size(721, 70);
            this.commandLineGroup.TabIndex = 2;
            this.commandLineGroup.TabStop = false;
            this.commandLineGroup.Text = "Execution";
            // 
            // ignoreExecutionHelp
            // 
            this.ignoreExecutionHelp.HelpId = "ignoreExecution";
            this.ignoreExecutionHelp.Image = global::HttpMaster.Windows.Properties.Resources.info;
            this.ignoreExecutionHelp.Location = new System.Drawing.Point(350, 16);
            this.ignoreExecutionHelp.Name = "ignoreExecutionHelp";
            this.ignoreExecutionHelp.Size = new System.Drawing.Size(23, 22);
            this.ignoreExecutionHelp.TabIndex = 33;
            this.ignoreExecutionHelp.TabStop = false;
            this.ignoreExecutionHelp.UseVisualStyleBackColor = true;
            // 
            // includeWithHttpMaster
            // 
            this.includeWithHttpMaster.AutoSize = true;
            this.includeWithHttpMaster.Location = new System.Drawing.Point(6, 20);
            this.includeWithHttpMaster.Name = "includeWithHttpMaster";
            this.includeWithHttpMaster.Size = new System.Drawing.Size(339, 17);
            this.includeWithHttpMaster.TabIndex = 0;
            this.includeWithHttpMaster.Text = "Include item when executing selected/all items in the main window";
            this.includeWithHttpMaster.UseVisualStyleBackColor = true;
            this.includeWithHttpMaster.CheckedChanged += new System.EventHandler(this.itemNameTextBox_TextChanged);
            // 
            // includeWithCommandLine
            // 
            this.includeWithCommandLine.AutoSize = true;
            this.includeWithCommandLine.Location = new System.Drawing.Point(6, 43);
            this.includeWithCommandLine.Name = "includeWithCommandLine";
            this.includeWithCommandLine.Size = new System.Drawing.Size(340, 17);
            this.includeWithCommandLine.TabIndex = 1;
            this.includeWithCommandLine.Text = "Include item when executing project with command line application";
            this.includeWithCommandLine.UseVisualStyleBackColor = true;
            this.includeWithCommandLine.CheckedChanged += new System.EventHandler(this.itemNameTextBox_TextChanged);
            // 
            // authenticationGroup
            // 
            this.authenticationGroup.Controls.Add(this.includeAuthenticationDataItemHelp);
            this.authenticationGroup.Controls.Add(this.useAuthenticationCheckbox);
            this.authenticationGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.authenticationGroup.Location = new System.Drawing.Point(3, 96);
            this.authenticationGroup.Name = "authenticationGroup";
            this.authenticationGroup.Size = new System.Drawing.Size(721, 47);
            this.authenticationGroup.TabIndex = 1;
            this.authenticationGroup.TabStop = false;
            this.authenticationGroup.Text = "Authentication";
            // 
            // includeAuthenticationDataItemHelp
            // 
            this.includeAuthenticationDataItemHelp.HelpId = "includeAuthenticationDataItem";
            this.includeAuthenticationDataItemHelp.Image = global::HttpMaster.Windows.Properties.Resources.info;
            this.includeAuthenticationDataItemHelp.Location = new System.Drawing.Point(350, 16);
            this.includeAuthenticationDataItemHelp.Name = "includeAuthenticationDataItemHelp";
            this.includeAuthenticationDataItemHelp.Size = new System.Drawing.Size(23, 22);
            this.includeAuthenticationDataItemHelp.TabIndex = 32;
            this.includeAuthenticationDataItemHelp.TabStop = false;
            this.includeAuthenticationDataItemHelp.UseVisualStyleBackColor = true;
            // 
            // useAuthenticationCheckbox
            // 
            this.useAuthenticationCheckbox.AutoSize = true;
            this.useAuthenticationCheckbox.Location = new System.Drawing.Point(6, 20);
            this.useAuthenticationCheckbox.Name = "useAuthenticationCheckbox";
            this.useAuthenticationCheckbox.Size = new System.Drawing.Size(329, 17);
            this.useAuthenticationCheckbox.TabIndex = 0;
            this.useAuthenticationCheckbox.Text = "Include specified authentication data with executions of this item";
            this.useAuthenticationCheckbox.UseVisualStyleBackColor = true;
            this.useAuthenticationCheckbox.CheckedChanged += new System.EventHandler(this.itemNameTextBox_TextChanged);
            // 
            // percentEncodingGroup
            // 
            this.percentEncodingGroup.Controls.Add(this.percentEncodeProjectRadioButton);
            this.percentEncodingGroup.Controls.Add(this.percentEncodeAlwaysRadioButton);
            this.percentEncodingGroup.Controls.Add(this.percentEncodeNeverRadioButton);
            this.percentEncodingGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.percentEncodingGroup.Location = new System.Drawing.Point(3, 3);
            this.percentEncodingGroup.Name = "percentEncodingGroup";
            this.percentEncodingGroup.Size = new System.Drawing.Size(721, 93);
            this.percentEncodingGroup.TabIndex = 0;
            this.percentEncodingGroup.TabStop = false;
            this.percentEncodingGroup.Text = "URL encoding (percent-encoding)";
            // 
            // percentEncodeProjectRadioButton
            // 
            this.percentEncodeProjectRadioButton.AutoSize = true;
            this.percentEncodeProjectRadioButton.Location = new System.Drawing.Point(6, 20);
            this.percentEncodeProjectRadioButton.Name = "percentEncodeProjectRadioButton";
            this.percentEncodeProjectRadioButton.Size = new System.Drawing.Size(298, 17);
            this.percentEncodeProjectRadioButton.TabIndex = 0;
            this.percentEncodeProjectRadioButton.TabStop = true;
            this.percentEncodeProjectRadioButton.Text = "Use value of URL encoding setting from project properties";
            this.percentEncodeProjectRadioButton.UseVisualStyleBackColor = true;
            this.percentEncodeProjectRadioButton.CheckedChanged += new System.EventHandler(this.itemNameTextBox_TextChanged);
            // 
            // percentEncodeAlwaysRadioButton
            // 
            this.percentEncodeAlwaysRadioButton.AutoSize = true;
            this.percentEncodeAlwaysRadioButton.Location = new System.Drawing.Point(6, 42);
            this.percentEncodeAlwaysRadioButton.Name = "percentEncodeAlwaysRadioButton";
            this.percentEncodeAlwaysRadioButton.Size = new System.Drawing.Size(358, 17);
            this.percentEncodeAlwaysRadioButton.TabIndex = 1;
            this.percentEncodeAlwaysRadioButton.TabStop = true;
            this.percentEncodeAlwaysRadioButton.Text = "Always URL encode parameter/chaining values (ignore project setting)";
            this.percentEncodeAlwaysRadioButton.UseVisualStyleBackColor = true;
            this.percentEncodeAlwaysRadioButton.CheckedChanged += new System.EventHandler(this.itemNameTextBox_TextChanged);
            // 
            // percentEncodeNeverRadioButton
            // 
            this.percentEncodeNeverRadioButton.AutoSize = true;
            this.percentEncodeNeverRadioButton.Location = new System.Drawing.Point(6, 64);
            this.percentEncodeNeverRadioButton.Name = "percentEncodeNeverRadioButton";
            this.percentEncodeNeverRadioButton.Size = new System.Drawing.Size(354, 17);
            this.percentEncodeNeverRadioButton.TabIndex = 2;
            this.percentEncodeNeverRadioButton.TabStop = true;
            this.percentEncodeNeverRadioButton.Text = "Never URL encode parameter/chaining values (ignore project setting)";
            this.percentEncodeNeverRadioButton.UseVisualStyleBackColor = true;
            this.percentEncodeNeverRadioButton.CheckedChanged += new System.EventHandler(this.itemNameTextBox_TextChanged);
            // 
            // ProjectItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.projectItemTabControl);
            this.Name = "ProjectItemControl";
            this.Size = new System.Drawing.Size(735, 483);
            this.projectItemTabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.requestDataGroupBox.ResumeLayout(false);
            this.requestDataGroupBox.PerformLayout();
            this.postPanel.ResumeLayout(false);
            this.urlGroupBox.ResumeLayout(false);
            this.urlGroupBox.PerformLayout();
            this.urlTypeGroupBox.ResumeLayout(false);
            this.urlTypeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.urlHintBox)).EndInit();
            this.nameGroupBox.ResumeLayout(false);
            this.nameGroupBox.PerformLayout();
            this.headersTabPage.ResumeLayout(false);
            this.headersRightPanel.ResumeLayout(false);
            this.headersBottomPanel.ResumeLayout(false);
            this.headersBottomPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headersHintBox)).EndInit();
            this.headersTopPanel.ResumeLayout(false);
            this.headersTopPanel.PerformLayout();
            this.validationsTabPage.ResumeLayout(false);
            this.validationsRightPanel.ResumeLayout(false);
            this.validationExpressionViewPanel.ResumeLayout(false);
            this.validationExpressionViewPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.validationHintBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationGrid)).EndInit();
            this.validationsTopPanel.ResumeLayout(false);
            this.validationsTopPanel.PerformLayout();
            this.validationToolStrip.ResumeLayout(false);
            this.validationToolStrip.PerformLayout();
            this.advancedTabPage.ResumeLayout(false);
            this.cookiesGroup.ResumeLayout(false);
            this.cookiesBottomPanel.ResumeLayout(false);
            this.cookiesBottomPanel.PerformLayout();
            this.cookiesTopPanel.ResumeLayout(false);
            this.cookiesTopPanel.PerformLayout();
            this.commandLineGroup.ResumeLayout(false);
            this.commandLineGroup.PerformLayout();
            this.authenticationGroup.ResumeLayout(false);
            this.authenticationGroup.PerformLayout();
            this.percentEncodingGroup.ResumeLayout(false);
            this.percentEncodingGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        
        #region helper class

        /// <summary>
        /// Binding entry for the header checked list: Id is the value member, and Name is the
        /// header formatted for display.
        /// </summary>
        private class ItemHeader
        {
            public string Id { get; set; }
            public string Name { get; set; }
        }

        #endregion
    }
}
