/*
 * Base form for modal dialogs with no confirm action: the inherited OK button is hidden, and
 * Cancel is relabelled Close and also answers Enter.
 */
namespace HttpMaster.Windows;

public class BasePassiveModalForm : BaseModalForm
{
    private System.ComponentModel.IContainer components = null;

    protected BasePassiveModalForm()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        topPanel.SuspendLayout();
        bottomPanel2.SuspendLayout();
        middlePanel.SuspendLayout();
        SuspendLayout();
        //
        // okButton
        //
        okButton.Visible = false;
        //
        // cancelButton
        //
        cancelButton.Text = "Close";
        //
        // bottomPanel2
        //
        bottomPanel2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        //
        // middlePanel
        //
        middlePanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        //
        // controlGroupBox
        //
        controlGroupBox.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        controlGroupBox.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
        //
        // bottomPanel1
        //
        bottomPanel1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        //
        // bottomPanel3
        //
        bottomPanel3.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        //
        // headerLabel
        //
        headerLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
        headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
        //
        // BasePassiveModalForm
        //
        AcceptButton = cancelButton;
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        ClientSize = new System.Drawing.Size(798, 532);
        Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        Name = "BasePassiveModalForm";
        topPanel.ResumeLayout(false);
        bottomPanel2.ResumeLayout(false);
        middlePanel.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion
}
