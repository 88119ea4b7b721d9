/*
 * Builds a context menu for one text box that inserts dynamic parameters or chainings and rewrites
 * the selected text (case change, URL encoding or decoding, hashing, Base64). The host sets
 * AssociatedTextBox, HideParameters, HideChainings, RequestEncoding and IgnoreLineBreaks, then
 * calls CreateActions, which wires focus and open/close events and fills the menu. Conversion
 * clicks funnel into ConvertTextMenuHandler, which picks an action by comparing the sender with
 * the stored items and hands it to TransformText. Insert items open the text box's own item list,
 * and define items are re-raised as DefineParameter and DefineChaining. Items are switched on when
 * the text box gains focus or the menu opens, and off when the box loses focus or the menu closes
 * away from it.
 */
namespace HttpMaster.Windows.Components
{
    using Images;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Forms;
    using Global;
    using Texts;
    using Other;

    internal sealed class AppActionToolStrip : ContextMenuStrip
    {
        /// <summary>
        /// Text conversions the menu offers; TriggerAction accepts the whole enum but acts only on
        /// Upper, Lower, UrlEncode and UrlDecode.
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

        /// <summary>
        /// Items are kept in fields so ConvertTextMenuHandler and TriggerAction can identify a
        /// click by reference; all are null until CreateActions runs.
        /// </summary>
        private AppToolStripMenuItem _makeUpperMenu;
        private AppToolStripMenuItem _makeLowerMenu;
        private AppToolStripMenuItem _urlEncodeMenu;
        private AppToolStripMenuItem _urlDecodeMenu;
        private AppToolStripMenuItem _md5Menu;
        private AppToolStripMenuItem _sha1Menu;
        private AppToolStripMenuItem _sha256Menu;
        private AppToolStripMenuItem _sha384Menu;
        private AppToolStripMenuItem _sha512Menu;
        private AppToolStripMenuItem _base64Menu;
        private AppToolStripMenuItem _parameterMenu;
        private AppToolStripMenuItem _parameterDefineMenu;
        private AppToolStripMenuItem _chainingMenu;
        private AppToolStripMenuItem _chainingDefineMenu;
        /// <summary>
        /// Separators split the menu into groups; the parameter and chaining separators are added
        /// only together with their groups.
        /// </summary>
        private ToolStripSeparator _encodeSeparator;
        private ToolStripSeparator _parametersSeparator;
        private ToolStripSeparator _chainingsSeparator;
        private ToolStripSeparator _convertTextSeparator;
        private ToolStripSeparator _md5Separator;
        private ToolStripSeparator _base64Separator;

        public event EventHandler DefineParameter;
        public event EventHandler DefineChaining;

        public bool HideParameters { get; set; }
        public bool HideChainings { get; set; }
        /// <summary>
        /// Encoding name handed to the URL encoding, decoding, hashing and Base64 helpers; only
        /// TransformText reads it.
        /// </summary>
        public string RequestEncoding { get; set; }
        /// <summary>
        /// When true, a multi-line selection is split on Environment.NewLine and each line is
        /// converted separately; when false, the whole selection is converted as one string.
        /// </summary>
        public bool IgnoreLineBreaks { get; set; }
        /// <summary>
        /// Must be set before CreateActions, which subscribes to its Enter and Leave events; the
        /// insert items also need it to be an AppDynamicTextBox.
        /// </summary>
        public TextBox AssociatedTextBox { get; set; }

        /// <summary>
        /// Wires events, creates every item and adds them in display order. HideParameters and
        /// HideChainings are read only here, so they must be set beforehand; changing them later
        /// does not alter the built menu. Each call subscribes the handlers and adds the items
        /// anew.
        /// </summary>
        public void CreateActions()
        {
            this.Opened += this.ActionButtonOnDropDownOpened;
            this.Closed += this.ActionButtonOnDropDownClosed;
            this.AssociatedTextBox.Enter += this.AssociatedTextBoxOnEnter;
            this.AssociatedTextBox.Leave += this.AssociatedTextBoxOnLeave;
            // Conversion and insert items start disabled and are switched on by the focus and open
            // handlers; the define items start enabled, and the hash and Base64 items keep the
            // default enabled state.
            this._makeUpperMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.makeUppercase,
                Enabled = false,
                ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.U
            };
            this._makeLowerMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.makeLowercase,
                Enabled = false,
                ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.L
            };
            this._urlEncodeMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.urlEncode,
                Enabled = false,
                ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.E
            };
            this._urlDecodeMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.urlDecode,
                Enabled = false,
                ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.D
            };
            this._parameterMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.insertDynamicParameter,
                Image = Icons.GetImageFromResourceIcon("parameter", false),
                Enabled = false,
                ShortcutKeys = System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control
            };
            this._parameterDefineMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.defineDynamicParameter,
                Image = Icons.GetImageFromResourceIcon("parameterDefine", false),
                Enabled = true
            };
            this._chainingMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.insertChaining,
                Image = Icons.GetImageFromResourceIcon("chaining", false),
                Enabled = false,
                ShortcutKeys = System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift
            };
            this._chainingDefineMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.defineChaining,
                Image = Icons.GetImageFromResourceIcon("chainingDefine", false),
                Enabled = true
            };
            this._md5Menu = new AppToolStripMenuItem
            {
                Text = string.Format(FormStrings.convertText, "MD5")
            };
            this._sha1Menu = new AppToolStripMenuItem
            {
                Text = string.Format(FormStrings.convertText, "SHA-1")
            };
            this._sha256Menu = new AppToolStripMenuItem
            {
                Text = string.Format(FormStrings.convertText, "SHA-256")
            };
            this._sha384Menu = new AppToolStripMenuItem
            {
                Text = string.Format(FormStrings.convertText, "SHA-384")
            };
            this._sha512Menu = new AppToolStripMenuItem
            {
                Text = string.Format(FormStrings.convertText, "SHA-512")
            };
            this._base64Menu = new AppToolStripMenuItem
            {
                Text = string.Format(FormStrings.convertText, "Base64")
            };
            this._encodeSeparator = new ToolStripSeparator();
            this._parametersSeparator = new ToolStripSeparator();
            this._chainingsSeparator = new ToolStripSeparator();
            this._convertTextSeparator = new ToolStripSeparator();
            this._md5Separator = new ToolStripSeparator();
            this._base64Separator = new ToolStripSeparator();

            // All conversion items share one handler, which tells them apart by reference.
            this._parameterMenu.MenuClickEvent += this.ParameterMenuOnMenuClickEvent;
            this._parameterDefineMenu.MenuClickEvent += this.ParameterDefineMenuOnMenuClickEvent;
            this._chainingMenu.MenuClickEvent += this.ChainingMenuOnMenuClickEvent;
            this._chainingDefineMenu.MenuClickEvent += this.ChainingDefineMenuOnMenuClickEvent;
            this._makeUpperMenu.MenuClickEvent += this.ConvertTextMenuHandler;
            this._makeLowerMenu.MenuClickEvent += this.ConvertTextMenuHandler;
            this._urlEncodeMenu.MenuClickEvent += this.ConvertTextMenuHandler;
            this._urlDecodeMenu.MenuClickEvent += this.ConvertTextMenuHandler;
            this._md5Menu.MenuClickEvent += this.ConvertTextMenuHandler;
            this._sha1Menu.MenuClickEvent += this.ConvertTextMenuHandler;
            this._sha256Menu.MenuClickEvent += this.ConvertTextMenuHandler;
            this._sha384Menu.MenuClickEvent += this.ConvertTextMenuHandler;
            this._sha512Menu.MenuClickEvent += this.ConvertTextMenuHandler;
            this._base64Menu.MenuClickEvent += this.ConvertTextMenuHandler;

            // A hidden group also drops its separator, so no empty divider is left behind.
            if (!this.HideParameters)
            {
                this.Items.Add(this._parameterMenu);
                this.Items.Add(this._parameterDefineMenu);
                this.Items.Add(this._parametersSeparator);
            }

            if (!this.HideChainings)
            {
                this.Items.Add(this._chainingMenu);
                this.Items.Add(this._chainingDefineMenu);
                this.Items.Add(this._chainingsSeparator);
            }

            // Conversion items are always added, in this order, after any parameter and chaining
            // groups.
            this.Items.Add(this._makeUpperMenu);
            this.Items.Add(this._makeLowerMenu);
            this.Items.Add(this._encodeSeparator);
            this.Items.Add(this._urlEncodeMenu);
            this.Items.Add(this._urlDecodeMenu);
            this.Items.Add(this._convertTextSeparator);
            this.Items.Add(this._md5Menu);
            this.Items.Add(this._md5Separator);
            this.Items.Add(this._sha1Menu);
            this.Items.Add(this._sha256Menu);
            this.Items.Add(this._sha384Menu);
            this.Items.Add(this._sha512Menu);
            this.Items.Add(this._base64Separator);
            this.Items.Add(this._base64Menu);
        }

        /// <summary>
        /// Compares the sender with each stored item; at most one matches, and an unknown sender
        /// triggers nothing. TriggerAction calls this directly with an item as sender.
        /// </summary>
        private void ConvertTextMenuHandler(object sender, EventArgs eventArgs)
        {
            if (ReferenceEquals(sender, this._md5Menu)) this.TransformText(ConvertTextActionEnum.Md5);
            if (ReferenceEquals(sender, this._sha1Menu)) this.TransformText(ConvertTextActionEnum.Sha1);
            if (ReferenceEquals(sender, this._sha256Menu)) this.TransformText(ConvertTextActionEnum.Sha256);
            if (ReferenceEquals(sender, this._sha384Menu)) this.TransformText(ConvertTextActionEnum.Sha384);
            if (ReferenceEquals(sender, this._sha512Menu)) this.TransformText(ConvertTextActionEnum.Sha512);
            if (ReferenceEquals(sender, this._base64Menu)) this.TransformText(ConvertTextActionEnum.Base64);
            if (ReferenceEquals(sender, this._makeUpperMenu)) this.TransformText(ConvertTextActionEnum.Upper);
            if (ReferenceEquals(sender, this._makeLowerMenu)) this.TransformText(ConvertTextActionEnum.Lower);
            if (ReferenceEquals(sender, this._urlEncodeMenu)) this.TransformText(ConvertTextActionEnum.UrlEncode);
            if (ReferenceEquals(sender, this._urlDecodeMenu)) this.TransformText(ConvertTextActionEnum.UrlDecode);
        }

        private void ChainingDefineMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            // Re-raised with the original menu item as sender; nothing happens if no handler is
            // attached.
            this.DefineChaining?.Invoke(sender, eventArgs);
        }

        private void ChainingMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            this.ShowDynamicDataList(GlobalValues.DynamicDataTypeEnum.Chaining);
        }

        /// <summary>
        /// Leaving the text box disables every item, including the define items; opening the menu
        /// enables them again.
        /// </summary>
        private void AssociatedTextBoxOnLeave(object sender, EventArgs eventArgs)
        {
            this.DisableMenuitems();
        }

        private void AssociatedTextBoxOnEnter(object sender, EventArgs eventArgs)
        {
            this.EnableMenuitems();
        }

        private void ActionButtonOnDropDownOpened(object sender, EventArgs eventArgs)
        {
            this.EnableMenuitems();
        }

        /// <summary>
        /// Items stay enabled after the menu closes only when focus is back in the text box.
        /// </summary>
        private void ActionButtonOnDropDownClosed(object sender, EventArgs eventArgs)
        {
            if (!this.AssociatedTextBox.Focused)
                this.DisableMenuitems();
        }

        /// <summary>
        /// Toggles every entry in Items, separators included, so the enabled state applies to the
        /// whole menu at once.
        /// </summary>
        private void EnableMenuitems()
        {
            foreach (var item in this.Items)
            {
                ((ToolStripItem)item).Enabled = true;
            }
        }

        private void DisableMenuitems()
        {
            foreach (var item in this.Items)
            {
                ((ToolStripItem)item).Enabled = false;
            }
        }

        /// <summary>
        /// Replaces the current selection with its converted form and reselects the result. With no
        /// selection it shows a warning and leaves the text untouched.
        /// </summary>
        private void TransformText(ConvertTextActionEnum handleText)
        {
            if (this.AssociatedTextBox.SelectionLength <= 0)
            {
                MessageBox.Show(Messages.textNotSelected, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Start and length are captured before any edit, since reassigning Text below changes
            // the selection.
            int selectionStart = this.AssociatedTextBox.SelectionStart;
            int selectionLength = this.AssociatedTextBox.SelectionLength;
            string selectedText = this.AssociatedTextBox.Text.Substring(selectionStart, selectionLength);

            var selectedTextLines = new List<string>();
            // Example: with IgnoreLineBreaks true and a selection of "ab", NewLine, "cd", Upper
            // converts "ab" and "cd" separately and rejoins them as "AB", NewLine, "CD"; a hash
            // action gives one hash per line.
            if (this.IgnoreLineBreaks)
            {
                selectedTextLines.AddRange(selectedText.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            }
            else
            {
                selectedTextLines.Add(selectedText);
            }

            var transformedLines = new List<string>();
            foreach (var line in selectedTextLines)
            {
                // Each case passes the line and RequestEncoding to a GlobalProcedures helper,
                // except the case changes, which use the current culture; the hash cases differ
                // only in the numeric selector given to HashData.
                switch (handleText)
                {
                    case ConvertTextActionEnum.UrlEncode:
                        transformedLines.Add(GlobalProcedures.UrlEncodeValue(line, this.RequestEncoding));
                        break;

                    case ConvertTextActionEnum.UrlDecode:
                        transformedLines.Add(GlobalProcedures.UrlDecodeValue(line, this.RequestEncoding));
                        break;

                    case ConvertTextActionEnum.Upper:
                        transformedLines.Add(line.ToUpper(CultureInfo.CurrentCulture));
                        break;

                    case ConvertTextActionEnum.Lower:
                        transformedLines.Add(line.ToLower(CultureInfo.CurrentCulture));
                        break;

                    case ConvertTextActionEnum.Md5:
                        transformedLines.Add(GlobalProcedures.HashData(line, 1, this.RequestEncoding));
                        break;

                    case ConvertTextActionEnum.Sha1:
                        transformedLines.Add(GlobalProcedures.HashData(line, 2, this.RequestEncoding));
                        break;

                    case ConvertTextActionEnum.Sha256:
                        transformedLines.Add(GlobalProcedures.HashData(line, 3, this.RequestEncoding));
                        break;

                    case ConvertTextActionEnum.Sha384:
                        transformedLines.Add(GlobalProcedures.HashData(line, 4, this.RequestEncoding));
                        break;

                    case ConvertTextActionEnum.Sha512:
                        transformedLines.Add(GlobalProcedures.HashData(line, 5, this.RequestEncoding));
                        break;

                    case ConvertTextActionEnum.Base64:
                        transformedLines.Add(GlobalProcedures.ConvertStringToBase64(line, this.RequestEncoding));
                        break;
                }
            }

            // Joining with Environment.NewLine restores the line breaks removed by the split; a
            // single unsplit entry comes back unchanged.
            selectedText = string.Join(Environment.NewLine, transformedLines.ToArray());

            // Focusing the box before the edit also raises its Enter event, which enables the menu
            // items.
            if (!this.AssociatedTextBox.Focused)
            {
                this.AssociatedTextBox.Focus();
            }

            // Removing then inserting at the same start splices the new text in, and the selection
            // is then set explicitly. Example: in "abc def" with "def" selected (start 4, length
            // 3), Upper gives "abc DEF" with start 4, length 3 selected; a hash leaves a selection
            // as long as the hash text.
            this.AssociatedTextBox.Text = this.AssociatedTextBox.Text.Remove(selectionStart, selectionLength);
            this.AssociatedTextBox.Text = this.AssociatedTextBox.Text.Insert(selectionStart, selectedText);
            this.AssociatedTextBox.SelectionStart = selectionStart;
            this.AssociatedTextBox.SelectionLength = selectedText.Length;
        }

        private void ParameterMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            this.ShowDynamicDataList(GlobalValues.DynamicDataTypeEnum.Parameter);
        }

        private void ShowDynamicDataList(GlobalValues.DynamicDataTypeEnum dynamicDataType)
        {
            // The cast throws InvalidCastException if the associated box is a plain TextBox, so
            // the insert items need an AppDynamicTextBox.
            var dynamicTextBox = (AppDynamicTextBox)this.AssociatedTextBox;

            // Without focus, the caret is first moved to the end of the text and then the box is
            // focused; a box that already has focus keeps its current caret.
            if (!this.AssociatedTextBox.Focused)
            {
                this.AssociatedTextBox.SelectionStart = this.AssociatedTextBox.TextLength;
                this.AssociatedTextBox.Focus();
            }

            dynamicTextBox.ShowItemsList(dynamicDataType);
        }

        private void ParameterDefineMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
        {
            this.DefineParameter?.Invoke(sender, eventArgs);
        }

        /// <summary>
        /// Runs a conversion without a menu click by passing the matching item as sender; only
        /// Upper, Lower, UrlEncode and UrlDecode are handled, and any other value does nothing.
        /// </summary>
        public void TriggerAction(ConvertTextActionEnum convertAction)
        {
            switch (convertAction)
            {
                case ConvertTextActionEnum.Upper:
                    this.ConvertTextMenuHandler(this._makeUpperMenu, new EventArgs());
                    break;
                case ConvertTextActionEnum.Lower:
                    this.ConvertTextMenuHandler(this._makeLowerMenu, new EventArgs());
                    break;
                case ConvertTextActionEnum.UrlEncode:
                    this.ConvertTextMenuHandler(this._urlEncodeMenu, new EventArgs());
                    break;
                case ConvertTextActionEnum.UrlDecode:
                    this.ConvertTextMenuHandler(this._urlDecodeMenu, new EventArgs());
                    break;
            }
        }
    }
}
