/*
 * Builds a one-button tool strip whose drop-down offers actions on a bound text box. The actions
 * are case changes, URL encoding, hashing and Base64 of the selection, dynamic parameter and
 * chaining lists, a request body builder, file browsing, help and default values. The host sets
 * AssociatedTextBox and the Hide flags, then calls CreateActions once to build the menu. Text
 * conversions edit the text box in place through TransformText. The other items raise events or
 * open dialogs, leaving results in properties such as RequestBody for the host's handlers to read.
 * Selection-dependent items are enabled while the text box has focus or the menu is open.
 */
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Images;
using HttpMaster.Texts;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows
{
    #region App Action ToolStrip
    /// <summary>
    /// Sized to one square button, so the strip shows only the action icon; every menu entry lives
    /// in that button's drop-down.
    /// </summary>
    internal sealed class AppActionToolStrip : AppToolStrip
    {
        #region Declarations
        /// <summary>
        /// The strip's only item; its drop-down holds all menu entries until Show moves them to
        /// _contextMenu.
        /// </summary>
        private ToolStripDropDownButton _actionButton;
        /// <summary>
        /// Created on the first call to Show and reused on every later call.
        /// </summary>
        private ContextMenuStrip _contextMenu;
        private AppToolStripMenuItem _parseFormMenu;
        private AppToolStripMenuItem _makeUpperMenu;
        private AppToolStripMenuItem _makeLowerMenu;
        private AppToolStripMenuItem _urlEncodeMenu;
        private AppToolStripMenuItem _urlDecodeMenu;
        private AppToolStripMenuItem _parameterMenu;
        private AppToolStripMenuItem _parameterDefineMenu;
        private AppToolStripMenuItem _defaultValueMenu;
        private AppToolStripMenuItem _helpMenu;
        private AppToolStripMenuItem _browseFilesMenu;
        private AppToolStripMenuItem _chainingMenu;
        private AppToolStripMenuItem _chainingDefineMenu;
        private AppToolStripMenuItem _md5Menu;
        private AppToolStripMenuItem _sha1Menu;
        private AppToolStripMenuItem _sha256Menu;
        private AppToolStripMenuItem _sha384Menu;
        private AppToolStripMenuItem _sha512Menu;
        private AppToolStripMenuItem _base64Menu;
        private ToolStripSeparator _convertTextSeparator;
        private ToolStripSeparator _md5Separator;
        private ToolStripSeparator _base64Separator;
        private ToolStripSeparator _encodeSeparator;
        private ToolStripSeparator _parametersSeparator;
        private ToolStripSeparator _chainingsSeparator;
        private ToolStripSeparator _bodySeparator;
        private ToolStripSeparator _defaultValueSeparator;
        private ToolStripSeparator _helpSeparator;
        private ToolStripSeparator _browseFilesSeparator;
        #endregion

        #region EventHandlers
        /// <summary>
        /// Raised before the request builder dialog opens, whether or not the user then confirms
        /// it.
        /// </summary>
        public event EventHandler ParseForm;
        /// <summary>
        /// Raised only after the request builder closes with OK and its results have been copied
        /// into RequestBody, ProjectChanged and RequestBuildLocation.
        /// </summary>
        public event EventHandler HtmlParsed;
        public event EventHandler ShowHelp;
        public event EventHandler AddDefaultValue;
        /// <summary>
        /// Raised after a file was picked; the chosen path is then in RequestBody.
        /// </summary>
        public event EventHandler FileSelected;
        public event EventHandler DefineParameter;
        public event EventHandler DefineChaining;
        #endregion

        #region Public Properties
        /// <summary>
        /// The Hide flags are read only in CreateActions, so they must be set before it runs;
        /// changing them later adds or removes no menu items.
        /// </summary>
        public bool HideParseForm { get; set; }
        public bool HideParameters { get; set; }
        public bool HideChainings { get; set; }
        public bool HideHelp { get; set; }
        public bool HideDefaultValue { get; set; }
        public bool HideBrowseFiles { get; set; }
        /// <summary>
        /// Passed to the request builder and replaced by its ContentLocation when that dialog is
        /// confirmed.
        /// </summary>
        public string RequestBuildLocation { get; set; }
        /// <summary>
        /// Encoding name handed to the URL, Base64 and hash helpers and to the request builder.
        /// </summary>
        public string RequestEncoding { get; set; }
        public Project CurrentProject { get; set; }
        public bool DynamicParameterHtmlParseSupported { get; set; }
        /// <summary>
        /// When true, URL, hash and Base64 conversions treat each line of the selection separately;
        /// case changes are unaffected.
        /// </summary>
        public bool IgnoreLineBreaks { get; set; }
        public bool MultiPartUploadType { get; set; }
        /// <summary>
        /// Chooses the request builder's starting body type; null is treated as an empty string.
        /// </summary>
        public string ContentType { get; set; }
        /// <summary>
        /// Output slot for the host's handlers: it holds the chosen file path after browsing, or
        /// the built body after the request builder.
        /// </summary>
        public string RequestBody { get; set; }
        public bool ProjectChanged { get; set; }
        /// <summary>
        /// Must be set before CreateActions, which subscribes to its Enter and Leave events. The
        /// parameter and chaining items also need it to be an AppDynamicTextBox, or the cast in
        /// ShowDynamicDataList throws.
        /// </summary>
        public TextBox AssociatedTextBox { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// AppData.ActionButtonSize is read here, so it has to be set before any strip is created;
        /// with AutoSize off, the strip keeps this square size.
        /// </summary>
        public AppActionToolStrip()
        {
            Margin = new System.Windows.Forms.Padding(0);
            Padding = new System.Windows.Forms.Padding(0);
            AutoSize = false;
            Dock = System.Windows.Forms.DockStyle.None;
            GripStyle = ToolStripGripStyle.Hidden;
            GripMargin = new System.Windows.Forms.Padding(0);
            TabStop = true;
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            Height = AppData.ActionButtonSize;
            Width = AppData.ActionButtonSize;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Creates the button, menu items, click handlers and separators, then fills the drop-down
        /// in a fixed order. Call it once, after AssociatedTextBox and the Hide flags are set.
        /// </summary>
        public void CreateActions()
        {
            #region Create Components
            _actionButton = new ToolStripDropDownButton
            {
                Image = Icons.GetImageFromResourceIcon("actions"),
                ShowDropDownArrow = false,
                Width = AppData.ActionButtonSize,
                Height = AppData.ActionButtonSize,
                AutoSize = false,
                Margin = new Padding(0),
                Padding = new Padding(0),
                ToolTipText = FormStrings.actionsButton
            };
            // Opening the menu enables the selection items even if the text box lacks focus;
            // closing disables them again unless focus is in the text box.
            _actionButton.DropDownOpened += ActionButtonOnDropDownOpened;
            _actionButton.DropDownClosed += ActionButtonOnDropDownClosed;

            // Focus moving into or out of the text box switches the selection items on and off.
            AssociatedTextBox.Enter += AssociatedTextBoxOnEnter;
            AssociatedTextBox.Leave += AssociatedTextBoxOnLeave;

            Items.Add(_actionButton);

            _parseFormMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.createRequestBody,
                Image = Icons.GetImageFromResourceIcon("parseForm")
            };

            // Selection-dependent items start disabled and are switched by EnableMenuitems and
            // DisableMenuitems; the shortcut here is Ctrl+Shift+U.
            _makeUpperMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.makeUppercase,
                Image = Icons.GetImageFromResourceIcon("makeUpper"),
                Enabled = false,
                ShortcutKeys = Keys.U | Keys.Shift | Keys.Control
            };

            _makeLowerMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.makeLowercase,
                Image = Icons.GetImageFromResourceIcon("makeLower"),
                Enabled = false,
                ShortcutKeys = Keys.L | Keys.Shift | Keys.Control
            };

            _urlEncodeMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.urlEncode,
                Image = Icons.GetImageFromResourceIcon("urlEncode"),
                ShortcutKeys = Keys.E | Keys.Shift | Keys.Control
            };

            _urlDecodeMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.urlDecode,
                Image = Icons.GetImageFromResourceIcon("urlDecode"),
                Enabled = false,
                ShortcutKeys = Keys.D | Keys.Shift | Keys.Control
            };

            _parameterMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.insertDynamicParameter,
                Image = Icons.GetImageFromResourceIcon("parameter"),
                Enabled = false,
                ShortcutKeys = Keys.Space | Keys.Control
            };

            // Define items are never toggled by focus, so they stay usable without a text box
            // selection.
            _parameterDefineMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.defineDynamicParameter,
                Image = Icons.GetImageFromResourceIcon("parameterDefine"),
                Enabled = true
            };

            _defaultValueMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.addDefaultValue,
                Image = Icons.GetImageFromResourceIcon("add"),
                Enabled = false,
                ShortcutKeys = Keys.I | Keys.Control
            };

            _helpMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.showInfoMenu,
                Image = Icons.GetImageFromResourceIcon("info")
            };

            _browseFilesMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.browseFiles,
                Image = Icons.GetImageFromResourceIcon("browseFiles")
            };

            _chainingMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.insertChaining,
                Image = Icons.GetImageFromResourceIcon("chaining"),
                Enabled = false,
                ShortcutKeys = Keys.Space | Keys.Shift | Keys.Control
            };

            _chainingDefineMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.defineChaining,
                Image = Icons.GetImageFromResourceIcon("chainingDefine"),
                Enabled = true
            };

            // Labels fill one format string with the algorithm name; the name used for hashing
            // comes from the enum value instead.
            _md5Menu = new AppToolStripMenuItem { Text = string.Format(FormStrings.convertText, "MD5"), Enabled = false };
            _sha1Menu = new AppToolStripMenuItem { Text = string.Format(FormStrings.convertText, "SHA-1"), Enabled = false };
            _sha256Menu = new AppToolStripMenuItem { Text = string.Format(FormStrings.convertText, "SHA-256"), Enabled = false };
            _sha384Menu = new AppToolStripMenuItem { Text = string.Format(FormStrings.convertText, "SHA-384"), Enabled = false };
            _sha512Menu = new AppToolStripMenuItem { Text = string.Format(FormStrings.convertText, "SHA-512"), Enabled = false };
            _base64Menu = new AppToolStripMenuItem { Text = string.Format(FormStrings.convertText, "Base64"), Enabled = false };

            #endregion

            #region Event Handlers
            // All six share the TransformText path, which converts per line or as a whole
            // depending on IgnoreLineBreaks.
            _md5Menu.MenuClickEvent += (s, e) => TransformText(ConvertTextActionEnum.Md5);
            _sha1Menu.MenuClickEvent += (s, e) => TransformText(ConvertTextActionEnum.Sha1);
            _sha256Menu.MenuClickEvent += (s, e) => TransformText(ConvertTextActionEnum.Sha256);
            _sha384Menu.MenuClickEvent += (s, e) => TransformText(ConvertTextActionEnum.Sha384);
            _sha512Menu.MenuClickEvent += (s, e) => TransformText(ConvertTextActionEnum.Sha512);
            _base64Menu.MenuClickEvent += (s, e) => TransformText(ConvertTextActionEnum.Base64);
            _parameterMenu.MenuClickEvent += ParameterMenuOnMenuClickEvent;
            _parameterDefineMenu.MenuClickEvent += ParameterDefineMenuOnMenuClickEvent;
            _chainingMenu.MenuClickEvent += ChainingMenuOnMenuClickEvent;
            _chainingDefineMenu.MenuClickEvent += ChainingDefineMenuOnMenuClickEvent;
            _parseFormMenu.MenuClickEvent += CreateRequestBodyContextOnMenuClickEvent;
            _makeUpperMenu.MenuClickEvent += MakeUpperMenuOnMenuClickEvent;
            _makeLowerMenu.MenuClickEvent += MakeLowerMenuOnMenuClickEvent;
            _urlEncodeMenu.MenuClickEvent += UrlEncodeMenuOnMenuClickEvent;
            _urlDecodeMenu.MenuClickEvent += UrlDecodeMenuOnMenuClickEvent;
            _defaultValueMenu.MenuClickEvent += DefaultValueMenuOnMenuClickEvent;
            _browseFilesMenu.MenuClickEvent += BrowseFilesMenuOnMenuClickEvent;
            _helpMenu.MenuClickEvent += HelpMenuOnMenuClickEvent;
            #endregion

            #region Create Separators
            _bodySeparator = new ToolStripSeparator();
            _encodeSeparator = new ToolStripSeparator();
            _parametersSeparator = new ToolStripSeparator();
            _helpSeparator = new ToolStripSeparator();
            _defaultValueSeparator = new ToolStripSeparator();
            _browseFilesSeparator = new ToolStripSeparator();
            _chainingsSeparator = new ToolStripSeparator();
            _convertTextSeparator = new ToolStripSeparator();
            _md5Separator = new ToolStripSeparator();
            _base64Separator = new ToolStripSeparator();
            #endregion

            // Items appear in insertion order: the case, URL, hash and Base64 entries are always
            // present.
            _actionButton.DropDownItems.Add(_makeUpperMenu);
            _actionButton.DropDownItems.Add(_makeLowerMenu);
            _actionButton.DropDownItems.Add(_encodeSeparator);
            _actionButton.DropDownItems.Add(_urlEncodeMenu);
            _actionButton.DropDownItems.Add(_urlDecodeMenu);
            _actionButton.DropDownItems.Add(_convertTextSeparator);
            _actionButton.DropDownItems.Add(_md5Menu);
            _actionButton.DropDownItems.Add(_md5Separator);
            _actionButton.DropDownItems.Add(_sha1Menu);
            _actionButton.DropDownItems.Add(_sha256Menu);
            _actionButton.DropDownItems.Add(_sha384Menu);
            _actionButton.DropDownItems.Add(_sha512Menu);
            _actionButton.DropDownItems.Add(_base64Separator);
            _actionButton.DropDownItems.Add(_base64Menu);

            // Each optional group adds its own leading separator, so a hidden group leaves no
            // empty divider behind. The groups follow in the order parameters, chainings, request
            // body, browse files, help, default value.
            if (!HideParameters)
            {
                _actionButton.DropDownItems.Add(_parametersSeparator);
                _actionButton.DropDownItems.Add(_parameterMenu);
                _actionButton.DropDownItems.Add(_parameterDefineMenu);
            }

            if (!HideChainings)
            {
                _actionButton.DropDownItems.Add(_chainingsSeparator);
                _actionButton.DropDownItems.Add(_chainingMenu);
                _actionButton.DropDownItems.Add(_chainingDefineMenu);
            }

            if (!HideParseForm)
            {
                _actionButton.DropDownItems.Add(_bodySeparator);
                _actionButton.DropDownItems.Add(_parseFormMenu);
            }

            if (!HideBrowseFiles)
            {
                _actionButton.DropDownItems.Add(_browseFilesSeparator);
                _actionButton.DropDownItems.Add(_browseFilesMenu);
            }

            if (!HideHelp)
            {
                _actionButton.DropDownItems.Add(_helpSeparator);
                _actionButton.DropDownItems.Add(_helpMenu);
            }

            if (!HideDefaultValue)
            {
                _actionButton.DropDownItems.Add(_defaultValueSeparator);
                _actionButton.DropDownItems.Add(_defaultValueMenu);
            }
        }
        #endregion

        #region Private Methods
        private void ChainingDefineMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            DefineChaining?.Invoke(sender, eventArgs);
        }

        private void ChainingMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            ShowDynamicDataList(GlobalValues.DynamicDataTypeEnum.Chaining);
        }

        /// <summary>
        /// Cancelling returns before any focus change or event. On OK, the file's folder is saved
        /// in the settings as the next starting folder, and the path goes to RequestBody rather
        /// than into the text box.
        /// </summary>
        private void BrowseFilesMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = GlobalValues.AllFilesDialogFilter;
                openFileDialog.InitialDirectory = InputOutputUtils.GetOpenDialogFolder(AppData.ApplicationSettings.BodyFileFolder);

                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                AppData.ApplicationSettings.BodyFileFolder = Path.GetDirectoryName(openFileDialog.FileName);
                RequestBody = openFileDialog.FileName;
            }

            AssociatedTextBox.Focus();
            FileSelected?.Invoke(sender, eventArgs);
        }

        /// <summary>
        /// Focus returns to the text box first; if it had left, the Enter handler re-enables the
        /// selection items.
        /// </summary>
        private void DefaultValueMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            AssociatedTextBox.Focus();
            AddDefaultValue?.Invoke(sender, eventArgs);
        }

        private void AssociatedTextBoxOnLeave(object sender, EventArgs eventArgs)
        {
            DisableMenuitems();
        }

        private void AssociatedTextBoxOnEnter(object sender, EventArgs eventArgs)
        {
            EnableMenuitems();
        }

        private void ActionButtonOnDropDownOpened(object sender, EventArgs eventArgs)
        {
            EnableMenuitems();
        }

        /// <summary>
        /// If focus is still in the text box, the items stay enabled; its Leave handler disables
        /// them later.
        /// </summary>
        private void ActionButtonOnDropDownClosed(object sender, EventArgs eventArgs)
        {
            if (!AssociatedTextBox.Focused)
            {
                DisableMenuitems();
            }
        }

        /// <summary>
        /// Touches only the selection-dependent items; the define, request body, browse and help
        /// items keep their state.
        /// </summary>
        private void EnableMenuitems()
        {
            _makeUpperMenu.Enabled = true;
            _makeLowerMenu.Enabled = true;
            _urlEncodeMenu.Enabled = true;
            _urlDecodeMenu.Enabled = true;
            _parameterMenu.Enabled = true;
            _chainingMenu.Enabled = true;
            _defaultValueMenu.Enabled = true;
            foreach (var convertMenu in new[] { _md5Menu, _sha1Menu, _sha256Menu, _sha384Menu, _sha512Menu, _base64Menu })
                convertMenu.Enabled = true;
        }

        private void DisableMenuitems()
        {
            _makeUpperMenu.Enabled = false;
            _makeLowerMenu.Enabled = false;
            _urlEncodeMenu.Enabled = false;
            _urlDecodeMenu.Enabled = false;
            _parameterMenu.Enabled = false;
            _chainingMenu.Enabled = false;
            _defaultValueMenu.Enabled = false;
            foreach (var convertMenu in new[] { _md5Menu, _sha1Menu, _sha256Menu, _sha384Menu, _sha512Menu, _base64Menu })
                convertMenu.Enabled = false;
        }

        /// <summary>
        /// Replaces the selected text with its converted form and leaves the result selected.
        /// Without a selection, a warning box is shown and nothing changes. Example: in "abc def"
        /// with "def" selected (start 4, length 3), Upper yields "abc DEF" with start 4, length 3
        /// selected.
        /// </summary>
        private void TransformText(ConvertTextActionEnum handleText)
        {
            if (AssociatedTextBox.SelectionLength <= 0)
            {
                MessageBox.Show(Messages.textNotSelected, "HttpMaster", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }

            // Start and length are saved first, because assigning Text below resets the selection.
            int selectionStart = AssociatedTextBox.SelectionStart;
            int selectionLength = AssociatedTextBox.SelectionLength;
            string selectedText = AssociatedTextBox.Text.Substring(selectionStart, selectionLength);

            switch (handleText)
            {
                case ConvertTextActionEnum.Upper:
                    selectedText = selectedText.ToUpper(CultureInfo.CurrentCulture);
                    break;
                case ConvertTextActionEnum.Lower:
                    selectedText = selectedText.ToLower(CultureInfo.CurrentCulture);
                    break;
            }

            // Case changes were already applied to the whole selection above; every other action
            // takes this per-line path.
            if (handleText != ConvertTextActionEnum.Upper && handleText != ConvertTextActionEnum.Lower)
            {
                List<string> lines = new List<string>();
                List<string> lineList = new List<string>();

                // Splits only on Environment.NewLine (a bare line feed is not a separator), and
                // the results are rejoined with the same separator. Example: "a\r\nb"
                // Base64-encoded this way gives two encoded lines rather than one encoding of all
                // four characters.
                if (IgnoreLineBreaks)
                {
                    lines.AddRange(selectedText.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
                }
                else
                {
                    lines.Add(selectedText);
                }

                foreach (string line in lines)
                {
                    switch (handleText)
                    {
                        case ConvertTextActionEnum.UrlEncode:
                            lineList.Add(UrlUtils.UrlEncodeValue(line, RequestEncoding));
                            break;
                        case ConvertTextActionEnum.UrlDecode:
                            lineList.Add(UrlUtils.UrlDecodeValue(line, RequestEncoding));
                            break;
                        case ConvertTextActionEnum.Base64:
                            lineList.Add(DataConversionUtils.ConvertStringToBase64(line, RequestEncoding));
                            break;
                        default:
                            // MD5 ... SHA-512: the hash name is the action's name
                            lineList.Add(EncryptionUtils.HashData(line, handleText.ToString(), RequestEncoding));
                            break;
                    }
                }

                selectedText = string.Join(Environment.NewLine, lineList.ToArray());
            }

            // The converted text may be longer or shorter than the original. It is inserted at the
            // saved start, and the new selection length is taken from the converted text.
            AssociatedTextBox.Text = AssociatedTextBox.Text.Remove(selectionStart, selectionLength);
            AssociatedTextBox.Text = AssociatedTextBox.Text.Insert(selectionStart, selectedText);
            AssociatedTextBox.SelectionStart = selectionStart;
            AssociatedTextBox.SelectionLength = selectedText.Length;
        }

        private void UrlDecodeMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            TransformText(ConvertTextActionEnum.UrlDecode);
        }

        private void UrlEncodeMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            TransformText(ConvertTextActionEnum.UrlEncode);
        }

        private void MakeUpperMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            TransformText(ConvertTextActionEnum.Upper);
        }

        private void MakeLowerMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            TransformText(ConvertTextActionEnum.Lower);
        }

        private void ParameterMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            ShowDynamicDataList(GlobalValues.DynamicDataTypeEnum.Parameter);
        }

        /// <summary>
        /// If the text box lacks focus, the caret is first moved to the end of its text, so the
        /// list opens there rather than at the old caret position.
        /// </summary>
        private void ShowDynamicDataList(GlobalValues.DynamicDataTypeEnum dynamicDataType)
        {
            AppDynamicTextBox dynamicTextBox = (AppDynamicTextBox)AssociatedTextBox;
            
            if (!dynamicTextBox.Focused)
            {
                dynamicTextBox.SelectionStart = dynamicTextBox.TextLength;
                dynamicTextBox.Focus();
            }

            dynamicTextBox.ShowItemsList(dynamicDataType);
        }

        private void ParameterDefineMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            DefineParameter?.Invoke(sender, eventArgs);
        }

        private void HelpMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            ShowHelp?.Invoke(sender, eventArgs);
        }
        #endregion

        #region Webbrowser HTML Parser
        /// <summary>
        /// Raises ParseForm, then runs the request builder as a modal dialog seeded from this
        /// strip's properties and the text box's current text. The text box itself is not written
        /// here; the HtmlParsed handler applies RequestBody.
        /// </summary>
        private void CreateRequestBodyContextOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            ParseForm?.Invoke(sender, eventArgs);

            using (RequestBuildForm requestBuilder = new RequestBuildForm())
            {
                requestBuilder.HeaderTitle = TextManager.GetFormHeaderTitle(requestBuilder.Name);
                requestBuilder.ContentLocation = RequestBuildLocation;
                requestBuilder.DynamicParameterCreateSupported = DynamicParameterHtmlParseSupported;
                requestBuilder.RequestEncoding = RequestEncoding;
                // The form edits the current project (AppData.CurrentProject) and starts from the
                // text box's body: multipart for a multipart upload, else JSON or XML when the
                // content type says so, else key/value pairs.
                var contentBodyType = GlobalValues.ContentTypes.FirstOrDefault(x => (ContentType ?? string.Empty).IndexOf(x.Name, StringComparison.OrdinalIgnoreCase) >= 0)?.RequestBodyType;
                // The content type is matched against each entry's Name as a case-insensitive
                // substring, and the first match wins. A match of any type other than Json or Xml,
                // no match, or a null ContentType all give FormUrlEncoded.
                requestBuilder.RequestBodyType = MultiPartUploadType ? GlobalValues.RequestBodyTypeEnum.FormMultiPart
                    : contentBodyType == GlobalValues.RequestBodyTypeEnum.Json || contentBodyType == GlobalValues.RequestBodyTypeEnum.Xml ? contentBodyType.Value
                    : GlobalValues.RequestBodyTypeEnum.FormUrlEncoded;
                requestBuilder.RequestBody = AssociatedTextBox.Text;
                requestBuilder.FillUiFromData();

                // Cancel leaves RequestBody, ProjectChanged and RequestBuildLocation untouched and
                // raises no HtmlParsed.
                if (requestBuilder.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                RequestBody = requestBuilder.RequestBody;
                ProjectChanged = requestBuilder.ProjectChanged;
                RequestBuildLocation = requestBuilder.ContentLocation;

                AssociatedTextBox.Focus();

                HtmlParsed?.Invoke(sender, eventArgs);
            }
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Runs the four shortcut conversions of the action button. Other actions are ignored.
        /// </summary>
        internal void TriggerAction(ConvertTextActionEnum convertAction)
        {
            // Relies on enum order: Upper, Lower, UrlEncode and UrlDecode are the first four
            // members of ConvertTextActionEnum, so reordering the enum changes which actions pass.
            if (convertAction <= ConvertTextActionEnum.UrlDecode)
                TransformText(convertAction);
        }

        /// <summary>
        /// Opens the action menu at a point of the given control (used by the action button). The
        /// strip itself is on no form then, so its items move to a context menu of their own.
        /// </summary>
        internal void Show(Control control, System.Drawing.Point position)
        {
            // From the first call on, the items belong to the context menu rather than to
            // _actionButton's drop-down.
            if (_contextMenu == null)
            {
                _contextMenu = new ContextMenuStrip();
                // ToArray takes a snapshot first. Adding an item to another strip removes it from
                // its current owner, which would otherwise change DropDownItems during
                // enumeration.
                _contextMenu.Items.AddRange(_actionButton.DropDownItems.Cast<ToolStripItem>().ToArray());
                _contextMenu.Opened += ActionButtonOnDropDownOpened;
                // Closing the context menu applies the same focus check as closing the drop-down.
                _contextMenu.Closed += (sender, e) => ActionButtonOnDropDownClosed(sender, e);
            }

            _contextMenu.Show(control, position);
        }

        /// <summary>
        /// Only BuildBody and BrowseFiles have an effect; other values are ignored. Focus-based
        /// enabling never touches these two items, so the state set here persists.
        /// </summary>
        internal void HandleActionState(ActionEnum action, bool state)
        {
            switch (action)
            {
                case ActionEnum.BuildBody:
                    _parseFormMenu.Enabled = state;
                    break;
                case ActionEnum.BrowseFiles:
                    _browseFilesMenu.Enabled = state;
                    break;
            }
        }
        #endregion

        #region Enums
        /// <summary>
        /// Consumed by HandleActionState, which acts only on BuildBody and BrowseFiles.
        /// </summary>
        internal enum ActionEnum
        {
            Upper,
            Lower,
            UrlEncode,
            UrlDecode,
            BuildBody,
            BrowseFiles
        }

        /// <summary>
        /// Order matters because TriggerAction compares against UrlDecode. The names of the hash
        /// members are passed as the algorithm name to EncryptionUtils.HashData.
        /// </summary>
        internal enum ConvertTextActionEnum
        {
            Upper,
            Lower,
            UrlEncode,
            UrlDecode,
            Md5,
            Sha1,
            Sha256,
            Sha384,
            Sha512,
            Base64
        }
        #endregion
    }
    #endregion
}
