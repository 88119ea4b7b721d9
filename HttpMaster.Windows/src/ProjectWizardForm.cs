/*
 * Two-step wizard that creates a new project with one request item. Step 0 asks for the project
 * name, item name and item URL, and step 1 asks what the main window should do afterwards.
 * BaseWizardForm drives the steps from the WizardSteps entries, asking each StepData delegate
 * whether the step may continue, and raises OnPrevious, OnNext and OnCompleted. On completion the
 * managers build the project and item, and the caller reads CreatedProject and PostAction after
 * the dialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;
using static HttpMaster.Windows.Other.AppData;

namespace HttpMaster.Windows
{
    public class ProjectWizardForm : BaseWizardForm
    {
        /// <summary>
        /// Built once in the constructor; it reads the three boxes each time it is called.
        /// </summary>
        private readonly Func<bool> _basicDataPanelDataDelegate;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ThemedPanel basicDataPanel;
        private ThemedTextBox projectNameTextBox;
        private ThemedLabel label1;
        private ThemedPanel optionsPanel;
        private ThemedRadioButton openProjectRadioButton;
        private ThemedRadioButton openItemRadioButton;
        private ThemedRadioButton noneRadioButton;
        private ThemedTextBox itemNameTextBox;
        private ThemedLabel label2;
        private ThemedTextBox itemUrlTextBox;
        private ThemedLabel label3;

        /// <summary>
        /// Returned value of post action
        /// </summary>
        public GlobalValues.ProjectWizardPostActionEnum PostAction { get; private set; }
        /// <summary>
        /// Null until the wizard completes.
        /// </summary>
        public Project CreatedProject { get; private set; }

        #region constructor
        public ProjectWizardForm()
        {
            // All three fields must be non-blank after trimming, so whitespace-only input counts
            // as empty. Step 0 and the TextChanged handler share this check, so the button state
            // matches step validation.
            _basicDataPanelDataDelegate = () => !string.IsNullOrEmpty(projectNameTextBox.Text.Trim()) &&
                                                !string.IsNullOrEmpty(itemNameTextBox.Text.Trim()) &&
                                                !string.IsNullOrEmpty(itemUrlTextBox.Text.Trim());

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Add wizard steps to management array
            WizardSteps.Add(new WizardStep
            {
                StepIndex = 0,
                StepPanel = basicDataPanel,
                StepData = _basicDataPanelDataDelegate,
                StepFocus = projectNameTextBox
            });
            // The options step is always valid because one radio button always starts checked.
            WizardSteps.Add(new WizardStep
            {
                StepIndex = 1,
                StepPanel = optionsPanel,
                StepData = () => true,
                StepFocus = openItemRadioButton
            });

            // Base title for the wizard form.
            InitialFormText = FormStrings.projectWizardTitle;

            // Keeps the OK button enabled on the last step, where it acts as Finish.
            DisableButtonOnLastStep = false;

            // Both panels start hidden in the designer, so nothing is shown until the steps are
            // registered and this runs.
            ShowPanel();

            // Both directions use one handler, which sets the button text from the step index it
            // receives.
            OnPrevious += OnMoveHandler;
            OnNext += OnMoveHandler;
            OnCompleted += OnCompletedHandler;
        }
        #endregion
        #region private: event handling
        private void OnCompletedHandler(object sender, EventArgs eventArgs)
        {
            //
            // Creating default project
            //

            var projectManager = new ProjectManager
            {
                DefaultEncoding = ApplicationSettings.DefaultEncoding,
                SaveCompact = ApplicationSettings.CompactNewProject,
                DefaultTimeout = ApplicationSettings.DefaultTimeout
            };

            // The project starts from the manager's defaults; only its name comes from the wizard.
            projectManager.CreateNewProject();

            projectManager.CurrentProject.Name = projectNameTextBox.Text.Trim();

            //
            // Creating item inside project
            //

            var projectItemManager = new ProjectItemManager();

            // The item starts from the item manager's defaults before its name, URL and count are
            // set.
            projectItemManager.CreateNewProjectItem();

            projectItemManager.ProjectItem.Name = itemNameTextBox.Text.Trim();
            // The trimmed URL gets a scheme prepended, and that one value is used for both display
            // and execution.
            var formatedUrl = UrlUtils.PrependUrlScheme(itemUrlTextBox.Text.Trim());
            projectItemManager.ProjectItem.DisplayUrl = formatedUrl;
            projectItemManager.ProjectItem.Url = formatedUrl;
            // The new item starts with an execution count of one.
            projectItemManager.ProjectItem.ExecutionCount = 1;

            projectItemManager.UpdateAfterSave();
            // Cleared after UpdateAfterSave, so the item always leaves the wizard unlocked,
            // whatever that call sets.
            projectItemManager.ProjectItem.IsLocked = false;

            // The item is added before the project's UpdateAfterSave, so the project state
            // includes it.
            projectManager.CurrentProject.ProjectItems.Add(projectItemManager.ProjectItem);

            // Runs after the item is in the project, so the project's saved state includes it.
            projectManager.UpdateAfterSave();

            CreatedProject = projectManager.CurrentProject;

            // The three buttons share optionsPanel, so at most one is checked. If none is,
            // PostAction keeps its default value.
            if (noneRadioButton.Checked)
                PostAction = GlobalValues.ProjectWizardPostActionEnum.Nothing;

            if (openProjectRadioButton.Checked)
                PostAction = GlobalValues.ProjectWizardPostActionEnum.OpenProject;

            if (openItemRadioButton.Checked)
                PostAction = GlobalValues.ProjectWizardPostActionEnum.OpenItem;

            // The caller reads CreatedProject and PostAction once the dialog closes with OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Wired to all three text boxes.
        /// </summary>
        private void projectNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Re-evaluated on every keystroke in any of the three boxes, so OK is enabled only
            // while all three hold non-blank text.
            okButton.Enabled = _basicDataPanelDataDelegate();
        }

        /// <summary>
        /// Step 0 shows Next and step 1 shows Finish. Any other index leaves the button text
        /// unchanged.
        /// </summary>
        private void OnMoveHandler(object sender, int i)
        {
            // The int is the step index passed by the base class.
            switch (i)
            {
                case 0:
                    {
                        okButton.Text = FormStrings.nextButton;
                        break;
                    }
                case 1:
                    {
                        okButton.Text = FormStrings.finishButton;
                        break;
                    }
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when it exists; the base form is disposed in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            basicDataPanel = new ThemedPanel();
            label3 = new ThemedLabel();
            itemUrlTextBox = new ThemedTextBox();
            itemNameTextBox = new ThemedTextBox();
            label2 = new ThemedLabel();
            projectNameTextBox = new ThemedTextBox();
            label1 = new ThemedLabel();
            optionsPanel = new ThemedPanel();
            noneRadioButton = new ThemedRadioButton();
            openProjectRadioButton = new ThemedRadioButton();
            openItemRadioButton = new ThemedRadioButton();
            topPanel.SuspendLayout();
            bottomPanel2.SuspendLayout();
            middlePanel.SuspendLayout();
            controlGroupBox.SuspendLayout();
            basicDataPanel.SuspendLayout();
            optionsPanel.SuspendLayout();
            SuspendLayout();
            // 
            // previousButton
            // 
            previousButton.Location = new Point(511, 0);
            previousButton.Margin = new Padding(5, 3, 5, 3);
            previousButton.Size = new Size(88, 29);
            // 
            // buttonPanel3
            // 
            buttonPanel3.Location = new Point(599, 0);
            buttonPanel3.Margin = new Padding(5, 3, 5, 3);
            // 
            // okButton
            // 
            okButton.Location = new Point(605, 0);
            okButton.Margin = new Padding(5, 3, 5, 3);
            okButton.Size = new Size(88, 29);
            // 
            // cancelButton
            // 
            cancelButton.Location = new Point(699, 0);
            cancelButton.Margin = new Padding(5, 3, 5, 3);
            cancelButton.Size = new Size(88, 29);
            // 
            // topPanel
            // 
            topPanel.Margin = new Padding(5, 3, 5, 3);
            topPanel.Size = new Size(799, 40);
            // 
            // bottomPanel2
            // 
            bottomPanel2.Location = new Point(0, 169);
            bottomPanel2.Margin = new Padding(6, 3, 6, 3);
            bottomPanel2.Size = new Size(799, 29);
            // 
            // middlePanel
            // 
            middlePanel.Margin = new Padding(6, 3, 6, 3);
            middlePanel.Size = new Size(799, 117);
            // 
            // controlGroupBox
            // 
            controlGroupBox.Controls.Add(basicDataPanel);
            controlGroupBox.Controls.Add(optionsPanel);
            controlGroupBox.Margin = new Padding(6, 3, 6, 3);
            controlGroupBox.Padding = new Padding(6, 3, 6, 3);
            controlGroupBox.Size = new Size(799, 117);
            // 
            // bottomPanel1
            // 
            bottomPanel1.Location = new Point(0, 157);
            bottomPanel1.Margin = new Padding(6, 3, 6, 3);
            bottomPanel1.Size = new Size(799, 12);
            // 
            // bottomPanel3
            // 
            bottomPanel3.Location = new Point(0, 198);
            bottomPanel3.Margin = new Padding(6, 3, 6, 3);
            bottomPanel3.Size = new Size(799, 12);
            // 
            // buttonPanel2
            // 
            buttonPanel2.Location = new Point(693, 0);
            buttonPanel2.Margin = new Padding(5, 3, 5, 3);
            // 
            // buttonPanel1
            // 
            buttonPanel1.Location = new Point(787, 0);
            buttonPanel1.Margin = new Padding(5, 3, 5, 3);
            // 
            // headerLabel
            // 
            headerLabel.Margin = new Padding(6, 0, 6, 0);
            headerLabel.Padding = new Padding(8, 0, 8, 0);
            headerLabel.Size = new Size(799, 40);
            // 
            // basicDataPanel
            // 
            basicDataPanel.Controls.Add(label3);
            basicDataPanel.Controls.Add(itemUrlTextBox);
            basicDataPanel.Controls.Add(itemNameTextBox);
            basicDataPanel.Controls.Add(label2);
            basicDataPanel.Controls.Add(projectNameTextBox);
            basicDataPanel.Controls.Add(label1);
            basicDataPanel.Dock = DockStyle.Fill;
            basicDataPanel.Location = new Point(6, 3);
            basicDataPanel.Margin = new Padding(4, 3, 4, 3);
            basicDataPanel.Name = "basicDataPanel";
            basicDataPanel.Size = new Size(787, 111);
            basicDataPanel.TabIndex = 0;
            basicDataPanel.Visible = false;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(6, 36);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(112, 15);
            label3.TabIndex = 4;
            label3.Text = "Request item name:";
            // 
            // itemUrlTextBox
            // 
            itemUrlTextBox.Location = new Point(216, 61);
            itemUrlTextBox.Margin = new Padding(4, 3, 4, 3);
            itemUrlTextBox.Name = "itemUrlTextBox";
            itemUrlTextBox.Size = new Size(568, 23);
            itemUrlTextBox.TabIndex = 2;
            itemUrlTextBox.TextChanged += projectNameTextBox_TextChanged;
            // 
            // itemNameTextBox
            // 
            itemNameTextBox.Location = new Point(216, 32);
            itemNameTextBox.Margin = new Padding(4, 3, 4, 3);
            itemNameTextBox.Name = "itemNameTextBox";
            itemNameTextBox.Size = new Size(568, 23);
            itemNameTextBox.TabIndex = 1;
            itemNameTextBox.TextChanged += projectNameTextBox_TextChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(6, 65);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(157, 15);
            label2.TabIndex = 2;
            label2.Text = "Request item execution URL:";
            // 
            // projectNameTextBox
            // 
            projectNameTextBox.Location = new Point(216, 3);
            projectNameTextBox.Margin = new Padding(4, 3, 4, 3);
            projectNameTextBox.Name = "projectNameTextBox";
            projectNameTextBox.Size = new Size(568, 23);
            projectNameTextBox.TabIndex = 0;
            projectNameTextBox.TextChanged += projectNameTextBox_TextChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(6, 7);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(80, 15);
            label1.TabIndex = 0;
            label1.Text = "Project name:";
            // 
            // optionsPanel
            // 
            optionsPanel.Controls.Add(noneRadioButton);
            optionsPanel.Controls.Add(openProjectRadioButton);
            optionsPanel.Controls.Add(openItemRadioButton);
            optionsPanel.Dock = DockStyle.Fill;
            optionsPanel.Location = new Point(6, 3);
            optionsPanel.Margin = new Padding(4, 3, 4, 3);
            optionsPanel.Name = "optionsPanel";
            optionsPanel.Size = new Size(787, 111);
            optionsPanel.TabIndex = 1;
            optionsPanel.Visible = false;
            // 
            // noneRadioButton
            // 
            noneRadioButton.AutoSize = true;
            noneRadioButton.Location = new Point(6, 65);
            noneRadioButton.Margin = new Padding(4, 3, 4, 3);
            noneRadioButton.Name = "noneRadioButton";
            noneRadioButton.Size = new Size(217, 19);
            noneRadioButton.TabIndex = 2;
            noneRadioButton.Text = "Only create project and request item";
            noneRadioButton.UseVisualStyleBackColor = true;
            // 
            // openProjectRadioButton
            // 
            openProjectRadioButton.AutoSize = true;
            openProjectRadioButton.Location = new Point(6, 36);
            openProjectRadioButton.Margin = new Padding(4, 3, 4, 3);
            openProjectRadioButton.Name = "openProjectRadioButton";
            openProjectRadioButton.Size = new Size(390, 19);
            openProjectRadioButton.TabIndex = 1;
            openProjectRadioButton.Text = "Open project for editing after project and request item will be created";
            openProjectRadioButton.UseVisualStyleBackColor = true;
            // 
            // openItemRadioButton
            // 
            openItemRadioButton.AutoSize = true;
            openItemRadioButton.Checked = true;
            openItemRadioButton.Location = new Point(6, 7);
            openItemRadioButton.Margin = new Padding(4, 3, 4, 3);
            openItemRadioButton.Name = "openItemRadioButton";
            openItemRadioButton.Size = new Size(419, 19);
            openItemRadioButton.TabIndex = 0;
            openItemRadioButton.TabStop = true;
            openItemRadioButton.Text = "Open request item for editing after project and request item will be created";
            openItemRadioButton.UseVisualStyleBackColor = true;
            // 
            // ProjectWizardForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            ClientSize = new Size(799, 210);
            Margin = new Padding(6, 3, 6, 3);
            Name = "ProjectWizardForm";
            topPanel.ResumeLayout(false);
            bottomPanel2.ResumeLayout(false);
            middlePanel.ResumeLayout(false);
            controlGroupBox.ResumeLayout(false);
            basicDataPanel.ResumeLayout(false);
            basicDataPanel.PerformLayout();
            optionsPanel.ResumeLayout(false);
            optionsPanel.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
