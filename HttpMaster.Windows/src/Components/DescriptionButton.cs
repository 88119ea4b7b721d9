/*
 * Toolbar button with the description icon and tooltip, set outside the designer; ShowDescription
 * displays the given text in a modal text window that is disposed on close.
 */
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

internal class DescriptionButton : AppToolStripButton
{
    public DescriptionButton()
    {
        if (AppProcedures.IsDesignerMode())
        {
            return;
        }

        Image = Icons.GetImageFromResourceIcon("description");
        ToolTipText = FormStrings.showDescription;
    }

    public void ShowDescription(string description)
    {
        using var form = new TextDataForm();
        form.Text = FormStrings.requestItemDescription;
        form.TextData = description;
        form.ShowDialog();
    }
}
