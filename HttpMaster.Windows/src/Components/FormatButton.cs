using System;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

/// <summary>
/// Image button that formats the XML or JSON text of its linked field; text that starts with "&lt;"
/// is taken as XML.
/// </summary>
internal class FormatButton : BaseButton
{
    public IActionField ActionTextBox { get; set; }

    public GlobalValues.FormatButtonType ButtonType { get; set; }

    protected override void OnCreateControl()
    {
        base.OnCreateControl();

        SetButtonImage("formatBody");
    }

    protected override void OnClick(EventArgs e)
    {
        var text = ActionTextBox.TextValue;
        if (!string.IsNullOrWhiteSpace(text))
        {
            try
            {
                ActionTextBox.TextValue = text.TrimStart().StartsWith("<")
                    ? DataFormattingUtils.FormatXml(text, true, false)
                    : DataFormattingUtils.FormatJson(text);
            }
            catch (Exception)
            {
                MessageBox.Show(Messages.invalidDataToFormat, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        base.OnClick(e);
    }
}
