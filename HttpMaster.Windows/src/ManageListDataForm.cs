/*
 * Lets the user edit a list of strings, one value per line. FillData copies ListValues into the
 * multiline text box, so ListValues must be set first. OkClick builds ListValues again from the
 * box's lines, skipping blank lines and trimming the rest. The caller reads ListValues back after
 * OK.
 */
using HttpMaster.Texts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace HttpMaster.Windows;
public partial class ManageListDataForm : BaseModalForm
{
    public List<string> ListValues { get; set; }

    public string RequestEncoding
    {
        set
        {
            listValuesActionButton.RequestEncoding = value;
        }
    }

    public ManageListDataForm()
    {
        InitializeComponent();
        listValuesActionButton.ActionTextBox = listValuesTextBox;
        listValuesActionButton.IgnoreLineBreaks = true;
        listValuesActionButton.CreateActions();
    }

    public void FillData()
    {
        if (ListValues == null)
        {
            return;
        }

        listValuesTextBox.Lines = ListValues.ToArray();
    }

    protected override void OkClick()
    {
        // A new list is assigned rather than the old one cleared, so the list the caller passed in
        // keeps its contents; for example, the lines "a ", "" and " b" give ["a", "b"].
        ListValues = [];
        foreach (string listValue in listValuesTextBox.Lines)
        {
            if (string.IsNullOrWhiteSpace(listValue)) continue;

            ListValues.Add(listValue.Trim());
        }
        DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    private void listValuesTextBox_TextChanged(object sender, EventArgs e)
    {
        // Only edits made while the box has focus enable OK, so setting Lines from code while the
        // box lacks focus does not count as a change.
        if (listValuesTextBox.Focused)
        {
            okButton.Enabled = true;
        }
    }

    private void ManageListForm_Load(object sender, EventArgs e)
    {
        listValuesTextBox.Focus();
        listValuesTextBox.SelectionLength = 0;
    }
}
