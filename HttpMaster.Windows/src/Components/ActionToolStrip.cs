/*
 * Builds a context menu of text actions for the editor field held in AssociatedActionField and
 * applies the chosen action to that field's current selection. CreateActions must run after
 * ShowUrlBuilder and ShowWordWrap are set, because it reads them to decide which items to add; it
 * creates the items, wires their clicks and appends them to Items in a fixed grouped order. Most
 * clicks go through ConvertTextMenuHandler, which maps the clicked item to a ConvertTextActionEnum
 * value and calls TransformText. TransformText reads the selection, converts it (line by line when
 * IgnoreLineBreaks is set), writes the result back and selects it. OnOpening refreshes the
 * word-wrap check mark each time the menu opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Texts;

namespace HttpMaster.Windows.Components;

internal sealed class ActionToolStrip : BaseActionToolStrip
{
    #region Private members

    /// <summary>
    /// The menu items and separators stay null until CreateActions assigns them.
    /// </summary>
    private AppToolStripMenuItem _wordWrapMenu;
    private AppToolStripMenuItem _makeUpperMenu;
    private AppToolStripMenuItem _makeLowerMenu;
    private AppToolStripMenuItem _urlEncodeMenu;
    private AppToolStripMenuItem _urlDecodeMenu;
    private AppToolStripMenuItem _regexEscapeMenu;
    private AppToolStripMenuItem _regexUnescapeMenu;
    private AppToolStripMenuItem _htmlEncodeMenu;
    private AppToolStripMenuItem _htmlDecodeMenu;
    private AppToolStripMenuItem _md5Menu;
    private AppToolStripMenuItem _sha1Menu;
    private AppToolStripMenuItem _sha256Menu;
    private AppToolStripMenuItem _sha384Menu;
    private AppToolStripMenuItem _sha512Menu;
    private AppToolStripMenuItem _base64EncodeMenu;
    private AppToolStripMenuItem _base64DecodeMenu;
    private AppToolStripMenuItem _insertGuidMenu;
    private ToolStripSeparator _wordWrapSeparator;
    private ToolStripSeparator _urlEncodeSeparator;
    private ToolStripSeparator _convertTextSeparator;
    private ToolStripSeparator _changeCaseSeparator;
    private ToolStripSeparator _regexSeparator;
    private ToolStripSeparator _htmlEncodeSeparator;
    private ToolStripSeparator _base64Separator;
    /// <summary>
    /// The URL builder separator and item are assigned only when ShowUrlBuilder is true at the time
    /// CreateActions runs, and stay null otherwise.
    /// </summary>
    private ToolStripSeparator _urlBuilderSeparator;
    private AppToolStripMenuItem _urlBuilderMenu;

    #endregion

    #region Public methods

    /// <summary>
    /// Passed to the URL, hash and Base64 helpers in TransformText. Case change, regex and HTML
    /// conversions do not use it.
    /// </summary>
    public string RequestEncoding { get; set; }

    /// <summary>
    /// When true, TransformText converts each line of the selection on its own and rejoins the
    /// results. For example, hashing a two-line selection gives two hashes on two lines instead of
    /// one hash of the whole text.
    /// </summary>
    public bool IgnoreLineBreaks { get; set; }

    /// <summary>
    /// Decides whether CreateActions appends the word-wrap item, and whether OnOpening refreshes
    /// its check mark.
    /// </summary>
    public bool ShowWordWrap { get; set; }

    /// <summary>
    /// Read only inside CreateActions, so a change made after that call does not alter the menu.
    /// </summary>
    public bool ShowUrlBuilder { get; set; }

    /// <summary>
    /// Raised when the URL builder item is clicked. The strip does nothing else with the click, so
    /// opening the builder is left to the subscriber.
    /// </summary>
    public event EventHandler OpenUrlBuilder;

    public void CreateActions()
    {
        // When it is enabled, the URL builder item is added before every other item, so it heads
        // the menu.
        if (ShowUrlBuilder)
        {
            // ShortcutKeyDisplayString only shows "F4" next to the caption. It does not bind that
            // key to the item.
            _urlBuilderMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.openUrlBuilder,
                ShortcutKeyDisplayString = "F4"
            };
            _urlBuilderMenu.MenuClickEvent += (_, _) =>
            {
                OpenUrlBuilder?.Invoke(this, EventArgs.Empty);
            };

            _urlBuilderSeparator = new ToolStripSeparator();

            Items.Add(_urlBuilderMenu);
            Items.Add(_urlBuilderSeparator);
        }

        _wordWrapMenu = new AppToolStripMenuItem { Text = FormStrings.wordWrap };

        _makeUpperMenu = new AppToolStripMenuItem { Text = FormStrings.makeUppercase };
        _makeLowerMenu = new AppToolStripMenuItem { Text = FormStrings.makeLowercase };
        _urlEncodeMenu = new AppToolStripMenuItem { Text = FormStrings.urlEncode };
        _urlDecodeMenu = new AppToolStripMenuItem { Text = FormStrings.urlDecode };
        // Each hash caption is made by formatting the algorithm name into the shared convertText
        // resource string.
        _md5Menu = new AppToolStripMenuItem { Text = string.Format(FormStrings.convertText, "MD5") };
        _sha1Menu = new AppToolStripMenuItem { Text = string.Format(FormStrings.convertText, "SHA-1") };
        _sha256Menu = new AppToolStripMenuItem { Text = string.Format(FormStrings.convertText, "SHA-256") };
        _sha384Menu = new AppToolStripMenuItem { Text = string.Format(FormStrings.convertText, "SHA-384") };
        _sha512Menu = new AppToolStripMenuItem { Text = string.Format(FormStrings.convertText, "SHA-512") };
        _base64EncodeMenu = new AppToolStripMenuItem { Text = FormStrings.base64Encode };
        _base64DecodeMenu = new AppToolStripMenuItem { Text = FormStrings.base64Decode };
        _insertGuidMenu = new AppToolStripMenuItem { Text = FormStrings.insertGuid };
        _regexEscapeMenu = new AppToolStripMenuItem { Text = FormStrings.regexEscape };
        _regexUnescapeMenu = new AppToolStripMenuItem { Text = FormStrings.regexUnescape };
        _htmlEncodeMenu = new AppToolStripMenuItem { Text = FormStrings.htmlEncode };
        _htmlDecodeMenu = new AppToolStripMenuItem { Text = FormStrings.htmlDecode };

        _wordWrapSeparator = new ToolStripSeparator();
        _urlEncodeSeparator = new ToolStripSeparator();
        _convertTextSeparator = new ToolStripSeparator();
        _changeCaseSeparator = new ToolStripSeparator();
        _regexSeparator = new ToolStripSeparator();
        _htmlEncodeSeparator = new ToolStripSeparator();
        _base64Separator = new ToolStripSeparator();

        // Word wrap is toggled directly on the field and does not go through TransformText, so it
        // works without a selection.
        _wordWrapMenu.MenuClickEvent += (_, _) => AssociatedActionField.ChangeWordWrap();

        // All conversion items share one handler, which tells them apart by comparing the sender
        // with the stored item references.
        _makeUpperMenu.MenuClickEvent += ConvertTextMenuHandler;
        _makeLowerMenu.MenuClickEvent += ConvertTextMenuHandler;
        _urlEncodeMenu.MenuClickEvent += ConvertTextMenuHandler;
        _urlDecodeMenu.MenuClickEvent += ConvertTextMenuHandler;
        _regexEscapeMenu.MenuClickEvent += ConvertTextMenuHandler;
        _regexUnescapeMenu.MenuClickEvent += ConvertTextMenuHandler;
        _htmlEncodeMenu.MenuClickEvent += ConvertTextMenuHandler;
        _htmlDecodeMenu.MenuClickEvent += ConvertTextMenuHandler;
        _md5Menu.MenuClickEvent += ConvertTextMenuHandler;
        _sha1Menu.MenuClickEvent += ConvertTextMenuHandler;
        _sha256Menu.MenuClickEvent += ConvertTextMenuHandler;
        _sha384Menu.MenuClickEvent += ConvertTextMenuHandler;
        _sha512Menu.MenuClickEvent += ConvertTextMenuHandler;
        _base64EncodeMenu.MenuClickEvent += ConvertTextMenuHandler;
        _base64DecodeMenu.MenuClickEvent += ConvertTextMenuHandler;
        // GUID insertion has its own handler because it inserts new text instead of converting the
        // selection.
        _insertGuidMenu.MenuClickEvent += InsertGuidMenuHandler;

        // The word-wrap item is always created and wired, but it is added to the menu only when
        // ShowWordWrap is true.
        if (ShowWordWrap)
        {
            Items.Add(_wordWrapMenu);
            Items.Add(_wordWrapSeparator);
        }

        // This sequence of Items.Add calls alone sets the menu layout. The groups appear in this
        // order, with a separator after each group, and not in the order the items were created.
        Items.Add(_urlEncodeMenu);
        Items.Add(_urlDecodeMenu);
        Items.Add(_urlEncodeSeparator);
        Items.Add(_htmlEncodeMenu);
        Items.Add(_htmlDecodeMenu);
        Items.Add(_htmlEncodeSeparator);
        Items.Add(_md5Menu);
        Items.Add(_sha1Menu);
        Items.Add(_sha256Menu);
        Items.Add(_sha384Menu);
        Items.Add(_sha512Menu);
        Items.Add(_convertTextSeparator);
        Items.Add(_base64EncodeMenu);
        Items.Add(_base64DecodeMenu);
        Items.Add(_base64Separator);
        Items.Add(_makeUpperMenu);
        Items.Add(_makeLowerMenu);
        Items.Add(_changeCaseSeparator);
        Items.Add(_regexEscapeMenu);
        Items.Add(_regexUnescapeMenu);
        Items.Add(_regexSeparator);
        Items.Add(_insertGuidMenu);
    }

    /// <summary>
    /// The base class runs first. The check mark is then read from the field every time the menu
    /// opens, because word wrap is stored on the field and not on the item.
    /// </summary>
    protected override void OnOpening(CancelEventArgs e)
    {
        base.OnOpening(e);

        if (ShowWordWrap)
        {
            _wordWrapMenu.Checked = AssociatedActionField.IsWordWrap;
        }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Creates a new GUID in its default hyphenated form and passes it to the base InsertText. No
    /// selection is needed.
    /// </summary>
    private void InsertGuidMenuHandler(object sender, EventArgs eventArgs)
    {
        string guid = System.Guid.NewGuid().ToString();
        InsertText(guid);
    }

    /// <summary>
    /// The ifs are independent, but each item is a distinct object, so a click from a wired item
    /// matches exactly one line and calls TransformText once. A sender that matches none of the
    /// items does nothing.
    /// </summary>
    private void ConvertTextMenuHandler(object sender, EventArgs eventArgs)
    {
        if (sender == _md5Menu) TransformText(ConvertTextActionEnum.Md5);
        if (sender == _sha1Menu) TransformText(ConvertTextActionEnum.Sha1);
        if (sender == _sha256Menu) TransformText(ConvertTextActionEnum.Sha256);
        if (sender == _sha384Menu) TransformText(ConvertTextActionEnum.Sha384);
        if (sender == _sha512Menu) TransformText(ConvertTextActionEnum.Sha512);
        if (sender == _base64EncodeMenu) TransformText(ConvertTextActionEnum.Base64Encode);
        if (sender == _base64DecodeMenu) TransformText(ConvertTextActionEnum.Base64Decode);
        if (sender == _makeUpperMenu) TransformText(ConvertTextActionEnum.Upper);
        if (sender == _makeLowerMenu) TransformText(ConvertTextActionEnum.Lower);
        if (sender == _urlEncodeMenu) TransformText(ConvertTextActionEnum.UrlEncode);
        if (sender == _urlDecodeMenu) TransformText(ConvertTextActionEnum.UrlDecode);
        if (sender == _regexEscapeMenu) TransformText(ConvertTextActionEnum.RegexEscape);
        if (sender == _regexUnescapeMenu) TransformText(ConvertTextActionEnum.RegexUnescape);
        if (sender == _htmlEncodeMenu) TransformText(ConvertTextActionEnum.HtmlEncode);
        if (sender == _htmlDecodeMenu) TransformText(ConvertTextActionEnum.HtmlDecode);
    }

    /// <summary>
    /// Names the conversion that TransformText applies. Upper is 0 and each later member is one
    /// higher, in declaration order.
    /// </summary>
    internal enum ConvertTextActionEnum
    {
        Upper = 0,
        Lower,
        UrlEncode,
        UrlDecode,
        Md5,
        Sha1,
        Sha256,
        Sha384,
        Sha512,
        Base64Encode,
        Base64Decode,
        RegexEscape,
        RegexUnescape,
        HtmlEncode,
        HtmlDecode,
        WordWrap
    }

    private void TransformText(ConvertTextActionEnum handleText)
    {
        // If nothing is selected, the method shows a warning and leaves the text as it is.
        if (AssociatedActionField.SelectedLength <= 0)
        {
            MessageBox.Show(Messages.textNotSelected, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // The start and length are saved before the text is replaced, because the saved start is
        // needed afterwards to select the converted result.
        int selectionStart = AssociatedActionField.SelectedStart;
        int selectionLength = AssociatedActionField.SelectedLength;

        string selectedString = AssociatedActionField.TextValue.Substring(selectionStart, selectionLength);

        List<string> stringToHandle = new();
        List<string> stringHandled = new();

        if (IgnoreLineBreaks)
        {
            // StringSplitOptions.None keeps empty entries, so blank lines survive and the line
            // count does not change. For example, "a", a blank line and "b" split into "a", "" and
            // "b", and join back with the blank line still in place.
            stringToHandle.AddRange(selectedString.Split([Environment.NewLine], StringSplitOptions.None));
        }
        else
        {
            stringToHandle.Add(selectedString);
        }

        foreach (string stringA in stringToHandle)
        {
            switch (handleText)
            {
                case ConvertTextActionEnum.UrlEncode:
                    stringHandled.Add(UrlUtils.UrlEncodeValue(stringA, RequestEncoding));
                    break;
                case ConvertTextActionEnum.UrlDecode:
                    stringHandled.Add(UrlUtils.UrlDecodeValue(stringA, RequestEncoding));
                    break;
                case ConvertTextActionEnum.Upper:
                    // Case conversion uses CultureInfo.CurrentCulture, so the result can depend on
                    // the user's locale. For example, the Turkish rules for dotted and dotless i
                    // differ from the invariant rules.
                    stringHandled.Add(stringA.ToUpper(CultureInfo.CurrentCulture));
                    break;
                case ConvertTextActionEnum.Lower:
                    stringHandled.Add(stringA.ToLower(CultureInfo.CurrentCulture));
                    break;
                case ConvertTextActionEnum.Md5:
                    stringHandled.Add(EncryptionUtils.HashData(stringA, "MD5", RequestEncoding));
                    break;
                case ConvertTextActionEnum.Sha1:
                    stringHandled.Add(EncryptionUtils.HashData(stringA, "SHA1", RequestEncoding));
                    break;
                case ConvertTextActionEnum.Sha256:
                    stringHandled.Add(EncryptionUtils.HashData(stringA, "SHA256", RequestEncoding));
                    break;
                case ConvertTextActionEnum.Sha384:
                    stringHandled.Add(EncryptionUtils.HashData(stringA, "SHA384", RequestEncoding));
                    break;
                case ConvertTextActionEnum.Sha512:
                    stringHandled.Add(EncryptionUtils.HashData(stringA, "SHA512", RequestEncoding));
                    break;
                case ConvertTextActionEnum.Base64Encode:
                    stringHandled.Add(DataConversionUtils.ConvertStringToBase64(stringA, RequestEncoding));
                    break;
                case ConvertTextActionEnum.Base64Decode:
                    stringHandled.Add(DataConversionUtils.ConvertStringFromBase64(stringA, RequestEncoding));
                    break;
                case ConvertTextActionEnum.RegexEscape:
                    stringHandled.Add(DataConversionUtils.EscapeRegex(stringA));
                    break;
                case ConvertTextActionEnum.RegexUnescape:
                    stringHandled.Add(DataConversionUtils.UnescapeRegex(stringA));
                    break;
                case ConvertTextActionEnum.HtmlEncode:
                    stringHandled.Add(DataConversionUtils.HtmlEncodeValue(stringA));
                    break;
                case ConvertTextActionEnum.HtmlDecode:
                    stringHandled.Add(DataConversionUtils.HtmlDecodeValue(stringA));
                    break;
            }
        }

        // The results are joined with Environment.NewLine. Without IgnoreLineBreaks the list holds
        // a single entry, and Join returns that entry unchanged.
        string stringReplacement = string.Join(Environment.NewLine, stringHandled.ToArray());

        // The field is given focus first if it does not already have it, before its text is
        // replaced and selected.
        if (!AssociatedActionField.IsFocused) AssociatedActionField.SetFocus();

        AssociatedActionField.ReplaceFragment(stringReplacement);
        // The selection starts where the old one did and covers the new length. For example,
        // converting a 3-character selection into a 4-character result leaves those 4 characters
        // selected, starting at the original position.
        AssociatedActionField.SelectedStart = selectionStart;
        AssociatedActionField.SelectedLength = stringReplacement.Length;
    }

    #endregion
}
