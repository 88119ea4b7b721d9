/*
 * Lets the user choose whether a project item's execution count is automatic or manual, and
 * applies the choice through ProjectManager. Callers set SelectedProjectItemId before FillData.
 * The change handlers keep the text box and OK button in step, and OkClick submits the choice.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Texts;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows;

public partial class ChangeExecutionCountForm : BaseModalForm
{
	public ChangeExecutionCountForm()
	{
		InitializeComponent();
	}

	public string SelectedProjectItemId { get; set; }

	public void FillData()
	{
		// First matches ids ignoring case and throws if no item has the selected id.
		ProjectItem projectItem = AppData.CurrentProject.ProjectItems.First((ProjectItem x) => string.Compare(x.Id, SelectedProjectItemId, StringComparison.OrdinalIgnoreCase) == 0);
		manualRadioButton.Checked = projectItem.ManualExecutionCount;
		automaticRadioButton.Checked = !manualRadioButton.Checked;

		if (manualRadioButton.Checked)
		{
			executionCountTextBox.Text = projectItem.ExecutionCount.ToString();
		}
	}

	protected override void OkClick()
	{
		ProjectManager projectManager = new ProjectManager
		{
			CurrentProject = AppData.CurrentProject
		};

		// The manager returns a status: 1 and 2 keep the dialog open with an error, and any other
		// value closes it with OK.
		int num = projectManager.ChangeExecutionCount(SelectedProjectItemId, manualRadioButton.Checked, executionCountTextBox.Text.Trim());
		switch (num)
		{
			default:
				DialogResult = DialogResult.OK;
				break;
			case 1:
				MessageBox.Show(Messages.specifiedDataIsInvalid, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				break;
			case 2:
				MessageBox.Show(Messages.executionCountExceeded, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				break;
		}
	}

	private void manualRadioButton_CheckedChanged(object sender, EventArgs e)
	{
		executionCountTextBox.Enabled = manualRadioButton.Checked;
		automaticRadioButton_CheckedChanged(sender, e);
		executionCountTextBox.Focus();
	}

	private void automaticRadioButton_CheckedChanged(object sender, EventArgs e)
	{
		// Only changes from the focused control update OK, so the checks set in FillData leave it
		// alone.
		if (!((Control)sender).Focused)
		{
			return;
		}

		// For example, if manual is checked and only spaces are typed, this gives false and OK is
		// disabled.
		okButton.Enabled = automaticRadioButton.Checked || (manualRadioButton.Checked && !string.IsNullOrWhiteSpace(executionCountTextBox.Text));
	}

	private void executionCountTextBox_TextChanged(object sender, EventArgs e)
	{
		automaticRadioButton_CheckedChanged(sender, e);
	}

	private void ChangeExecutionCountForm_Shown(object sender, EventArgs e)
	{
		if (manualRadioButton.Checked)
		{
			executionCountTextBox.Focus();
		}
	}
}
