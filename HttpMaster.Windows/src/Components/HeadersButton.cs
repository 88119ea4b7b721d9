using System;
using HttpMaster.Global;
using HttpMaster.Texts;

namespace HttpMaster.Windows.Components;

/// <summary>
/// Image button that opens a menu of the standard header names. Choosing one raises InsertHeader;
/// the handler gets the line to add from PrepareNewHeader.
/// </summary>
internal class HeadersButton : BaseButton
{
    private readonly ThemedContextMenuStrip _headersMenu = new();
    private string _selectedHeader;

    public HeadersButton()
    {
        foreach (var header in GlobalValues.HttpHeaders)
        {
            var headerMenu = new AppToolStripMenuItem { Text = header.Name };
            headerMenu.MenuClickEvent += (sender, e) =>
            {
                _selectedHeader = header.Name;
                InsertHeader?.Invoke(this, e);
            };
            _headersMenu.Items.Add(headerMenu);
        }
    }

    public event EventHandler InsertHeader;

    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        SetToolTip(FormStrings.insertStandardHeaderButtonToolTip);
        SetButtonImage("addHeader");
    }

    /// <summary>
    /// The chosen header as "Name: ", on a line of its own after the given text.
    /// </summary>
    public string PrepareNewHeader(string currentText)
    {
        var newLine = string.IsNullOrEmpty(currentText) || currentText.EndsWith(Environment.NewLine) ? string.Empty : Environment.NewLine;
        return newLine + string.Format(GlobalValues.HeaderDisplayFormat, _selectedHeader, string.Empty);
    }

    protected override void OnClick(EventArgs e)
    {
        ShowActionMenu(_headersMenu);
        base.OnClick(e);
    }
}
