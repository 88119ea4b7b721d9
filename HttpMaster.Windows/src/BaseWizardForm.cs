/*
 * Runs a multi-step wizard on the modal form. Subclasses fill WizardSteps, then call ShowPanel to
 * show the current step and hide the rest. OK, labelled Next, advances and raises OnNext, or
 * raises OnCompleted on the last step. Previous steps back and raises OnPrevious.
 */
using System;
using System.Linq;
using HttpMaster.Texts;

namespace HttpMaster.Windows;

public class BaseWizardForm : BaseModalForm
{
    /// <summary>
    /// Zero-based index of the shown step. ShowPanel matches it against StepIndex, but
    /// GetStepDataDelegate uses it as a list position, so the two must agree.
    /// </summary>
    private int _currentStep;
    private System.ComponentModel.IContainer components = null;

    public HttpMaster.Windows.Components.ThemedButton previousButton;

    public HttpMaster.Windows.Components.ThemedPanel buttonPanel3;

    protected System.Collections.Generic.List<WizardStep> WizardSteps { get; }

    protected event EventHandler<int>? OnPrevious;

    protected event EventHandler<int>? OnNext;

    protected event EventHandler? OnCompleted;

    /// <summary>
    /// Composite format whose {0} receives FormStrings.wizardStep formatted with the one-based step
    /// and the step count, e.g. 2 and 3.
    /// </summary>
    protected string InitialFormText { private get; set; }

    protected bool DisableButtonOnLastStep { private get; set; }

    protected BaseWizardForm()
    {
        WizardSteps = new System.Collections.Generic.List<WizardStep>();
        InitializeComponent();
    }

    protected void ShowPanel()
    {
        // First throws if no step has the current index.
        var currentWizardStepPanel = WizardSteps.First(x => x.StepIndex == _currentStep);
        currentWizardStepPanel.StepPanel.Visible = true;
        foreach (var otherWizardStepPanel in WizardSteps.Where(x => !ReferenceEquals(x.StepPanel, currentWizardStepPanel.StepPanel)))
        {
            otherWizardStepPanel.StepPanel.Visible = false;
        }
        previousButton.Enabled = _currentStep != 0;
        // Next requires the step's StepData check to pass and, when DisableButtonOnLastStep is
        // set, a step before the last; e.g. with three steps and the flag set, index 2 disables
        // it.
        okButton.Enabled = (_currentStep != WizardSteps.Count - 1 || !DisableButtonOnLastStep) && currentWizardStepPanel.StepData();
        Text = string.Format(InitialFormText, string.Format(FormStrings.wizardStep, _currentStep + 1, WizardSteps.Count));
        // Focus moves only on a step's first visit, so going back keeps the user's own focus.
        if (currentWizardStepPanel.StepFocus != null && !currentWizardStepPanel.StepVisited)
        {
            currentWizardStepPanel.StepFocus.Focus();
        }
        currentWizardStepPanel.StepVisited = true;
    }

    protected Func<bool> GetStepDataDelegate()
    {
        return WizardSteps[_currentStep].StepData;
    }

    private void okButton_Click(object? sender, EventArgs e)
    {
        if (_currentStep == WizardSteps.Count - 1)
        {
            OnCompleted?.Invoke(sender, e);
        }
        else
        {
            _currentStep++;
            ShowPanel();
            OnNext?.Invoke(sender, _currentStep);
        }
    }

    private void previousButton_Click(object? sender, EventArgs e)
    {
        // Previous is disabled at index 0, so this never goes below zero.
        _currentStep--;
        ShowPanel(); 
        OnPrevious?.Invoke(sender, _currentStep);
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
        previousButton = new HttpMaster.Windows.Components.ThemedButton();
        buttonPanel3 = new HttpMaster.Windows.Components.ThemedPanel();
        topPanel.SuspendLayout();
        bottomPanel2.SuspendLayout();
        middlePanel.SuspendLayout();
        SuspendLayout();
        //
        // okButton
        //
        okButton.TabIndex = 1;
        okButton.Text = "Next";
        okButton.Click += okButton_Click;
        //
        // cancelButton
        //
        cancelButton.TabIndex = 2;
        //
        // bottomPanel2
        //
        bottomPanel2.Controls.Add(previousButton);
        bottomPanel2.Controls.Add(buttonPanel3);
        bottomPanel2.Location = new System.Drawing.Point(0, 494);
        bottomPanel2.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        bottomPanel2.Controls.SetChildIndex(helpButton, 0);
        bottomPanel2.Controls.SetChildIndex(buttonPanel1, 0);
        bottomPanel2.Controls.SetChildIndex(cancelButton, 0);
        bottomPanel2.Controls.SetChildIndex(buttonPanel2, 0);
        bottomPanel2.Controls.SetChildIndex(okButton, 0);
        bottomPanel2.Controls.SetChildIndex(buttonPanel3, 0);
        bottomPanel2.Controls.SetChildIndex(previousButton, 0);
        //
        // middlePanel
        //
        middlePanel.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        middlePanel.Size = new System.Drawing.Size(798, 442);
        //
        // controlGroupBox
        //
        controlGroupBox.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        controlGroupBox.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
        controlGroupBox.Size = new System.Drawing.Size(798, 442);
        //
        // bottomPanel1
        //
        bottomPanel1.Location = new System.Drawing.Point(0, 482);
        bottomPanel1.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        //
        // bottomPanel3
        //
        bottomPanel3.Location = new System.Drawing.Point(0, 523);
        bottomPanel3.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        //
        // helpButton
        //
        helpButton.TabIndex = 3;
        //
        // headerLabel
        //
        headerLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
        headerLabel.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
        //
        // previousButton
        //
        previousButton.Dock = System.Windows.Forms.DockStyle.Right;
        previousButton.Enabled = false;
        previousButton.Location = new System.Drawing.Point(687, 0);
        previousButton.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        previousButton.Name = "previousButton";
        previousButton.Size = new System.Drawing.Size(29, 29);
        previousButton.TabIndex = 0;
        previousButton.Text = "Previous";
        previousButton.UseVisualStyleBackColor = true;
        previousButton.Click += previousButton_Click;
        //
        // buttonPanel3
        //
        buttonPanel3.Dock = System.Windows.Forms.DockStyle.Right;
        buttonPanel3.Location = new System.Drawing.Point(716, 0);
        buttonPanel3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        buttonPanel3.Name = "buttonPanel3";
        buttonPanel3.Size = new System.Drawing.Size(6, 29);
        buttonPanel3.TabIndex = 4;
        //
        // BaseWizardForm
        //
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        ClientSize = new System.Drawing.Size(798, 535);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        Name = "BaseWizardForm";
        topPanel.ResumeLayout(false);
        bottomPanel2.ResumeLayout(false);
        middlePanel.ResumeLayout(false);
        ResumeLayout(false);

    }

    #endregion
    
    protected class WizardStep
    {
        public int StepIndex { get; set; }
        
        public System.Windows.Forms.Panel StepPanel { get; set; }
        
        public System.Func<bool> StepData { get; set; }
        
        public System.Windows.Forms.Control? StepFocus { get; set; }
        
        public bool StepVisited { get; set; }
    }
}
