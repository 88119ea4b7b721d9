/*
 * Edits a project item's execution order: FillData shows the current value, and OkClick passes the
 * trimmed text to ProjectManager, closing with OK only when the change is accepted.
 */
using System;
using System.Windows.Forms;
using HttpMaster.Engine;
using HttpMaster.Texts;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows;

public partial class ChangeExecutionOrderForm : BaseModalForm
{
	public ChangeExecutionOrderForm()
	{
		InitializeComponent();
	}

	public string SelectedProjectItemId { get; set; }

	public void FillData(int executionOrder)
	{
		executionOrderTextBox.Text = executionOrder.ToString();
	}

	protected override void OkClick()
	{
		ProjectManager projectManager = new ProjectManager
		{
			CurrentProject = AppData.CurrentProject
		};

		if (!projectManager.ChangeExecutionOrder(SelectedProjectItemId, executionOrderTextBox.Text.Trim()))
		{
			MessageBox.Show(Messages.specifiedDataIsInvalid, "HttpMaster", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		DialogResult = DialogResult.OK;
	}

	private void executionOrderTextBox_TextChanged(object sender, EventArgs e)
	{
		// Only typing in the focused box toggles OK, so the text set by FillData does not.
		if (executionOrderTextBox.Focused)
		{
			okButton.Enabled = !string.IsNullOrEmpty(executionOrderTextBox.Text.Trim());
		}
	}
}
