/*
 * Adds a panel docked at the bottom to ParameterOptionsControl, holding a default value, a
 * behaviour for an empty value and a keep-first-value flag. Each of these is exposed as a property
 * that reads and writes its control. User edits reach the base class's functionControl_OnChange:
 * the text box and check box pass a focus test in chainingOption_Changed first, and the combo box
 * goes directly through SelectionChangeCommitted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Components;

namespace HttpMaster.Windows.Controls
{
    /// <summary>
    /// The parameter options (function, URL encode) plus what a chaining adds: the value used when
    /// the chained value is empty, whether an empty value stops the execution, and whether the value
    /// is read once and kept for the whole execution.
    /// </summary>
    public class ChainingOptionsControl : ParameterOptionsControl
    {
        private ThemedPanel chainingPanel;
        private ThemedLabel defaultValueLabel;
        private ThemedTextBox defaultValueTextBox;
        private ThemedLabel executionBehaviorLabel;
        private ThemedComboBox executionBehaviorComboBox;
        private ThemedCheckBox isGlobalCheckBox;

        public ChainingOptionsControl()
        {
            InitializeComponent();

            // The display and value members are set before DataSource, so the binding uses them
            // from the start.
            executionBehaviorComboBox.DisplayMember = nameof(ExecutionBehaviorType.Name);
            executionBehaviorComboBox.ValueMember = nameof(ExecutionBehaviorType.Id);
            // The Ids are the enum values cast to int, so the property below can turn
            // SelectedValue back into the enum.
            executionBehaviorComboBox.DataSource = new List<ExecutionBehaviorType>
            {
                new() { Id = (int)GlobalValues.ExecutionBehavior.Always, Name = FormStrings.chainingBehaviorContinue },
                new() { Id = (int)GlobalValues.ExecutionBehavior.StopOnEmpty, Name = FormStrings.chainingBehaviorStop }
            };
        }

        public string DefaultValue
        {
            get => defaultValueTextBox.Text;
            set => defaultValueTextBox.Text = value;
        }

        public GlobalValues.ExecutionBehavior ExecutionBehavior
        {
            // With nothing selected the behaviour falls back to Always, which continues the
            // execution.
            get => executionBehaviorComboBox.SelectedValue == null
                ? GlobalValues.ExecutionBehavior.Always
                : (GlobalValues.ExecutionBehavior)(int)executionBehaviorComboBox.SelectedValue;
            // The enum is cast to int so that it matches the int Ids in the bound list.
            set => executionBehaviorComboBox.SelectedValue = (int)value;
        }

        public bool IsGlobal
        {
            get => isGlobalCheckBox.Checked;
            set => isGlobalCheckBox.Checked = value;
        }

        /// <summary>
        /// Only a change the user makes (the control has focus) raises OnChange, as in the base
        /// control.
        /// </summary>
        private void chainingOption_Changed(object sender, EventArgs e)
        {
            if (((Control)sender).Focused)
                functionControl_OnChange(sender, e);
        }

        /// <summary>
        /// The panel is 50 px tall and docked to the bottom of the 104 px control, which leaves the
        /// upper 54 px to the rest of the layout.
        /// </summary>
        private void InitializeComponent()
        {
            chainingPanel = new ThemedPanel();
            defaultValueLabel = new ThemedLabel();
            defaultValueTextBox = new ThemedTextBox();
            executionBehaviorLabel = new ThemedLabel();
            executionBehaviorComboBox = new ThemedComboBox();
            isGlobalCheckBox = new ThemedCheckBox();
            chainingPanel.SuspendLayout();
            SuspendLayout();
            // 
            // defaultValueLabel
            // 
            defaultValueLabel.AutoSize = true;
            defaultValueLabel.Location = new System.Drawing.Point(0, 5);
            defaultValueLabel.Name = "defaultValueLabel";
            defaultValueLabel.Text = "Default value:";
            // 
            // defaultValueTextBox
            // 
            defaultValueTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            defaultValueTextBox.Location = new System.Drawing.Point(119, 2);
            defaultValueTextBox.Name = "defaultValueTextBox";
            defaultValueTextBox.Size = new System.Drawing.Size(465, 20);
            defaultValueTextBox.TabIndex = 0;
            defaultValueTextBox.TextChanged += chainingOption_Changed;
            // 
            // executionBehaviorLabel
            // 
            executionBehaviorLabel.AutoSize = true;
            executionBehaviorLabel.Location = new System.Drawing.Point(0, 30);
            executionBehaviorLabel.Name = "executionBehaviorLabel";
            executionBehaviorLabel.Text = "When empty:";
            // 
            // executionBehaviorComboBox
            // 
            executionBehaviorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            executionBehaviorComboBox.Location = new System.Drawing.Point(119, 27);
            executionBehaviorComboBox.Name = "executionBehaviorComboBox";
            executionBehaviorComboBox.Size = new System.Drawing.Size(200, 21);
            executionBehaviorComboBox.TabIndex = 1;
            // The user's choice is taken without the focus, which Mono does not give the combo box
            // after a name was refused by a message box.
            executionBehaviorComboBox.SelectionChangeCommitted += functionControl_OnChange;
            // 
            // isGlobalCheckBox
            // 
            isGlobalCheckBox.AutoSize = true;
            isGlobalCheckBox.Location = new System.Drawing.Point(335, 29);
            isGlobalCheckBox.Name = "isGlobalCheckBox";
            isGlobalCheckBox.TabIndex = 2;
            isGlobalCheckBox.Text = "Keep the first value for the whole execution";
            isGlobalCheckBox.CheckedChanged += chainingOption_Changed;
            // 
            // chainingPanel
            // 
            chainingPanel.Controls.Add(defaultValueLabel);
            chainingPanel.Controls.Add(defaultValueTextBox);
            chainingPanel.Controls.Add(executionBehaviorLabel);
            chainingPanel.Controls.Add(executionBehaviorComboBox);
            chainingPanel.Controls.Add(isGlobalCheckBox);
            chainingPanel.Dock = DockStyle.Bottom;
            chainingPanel.Name = "chainingPanel";
            chainingPanel.Size = new System.Drawing.Size(585, 50);
            chainingPanel.TabIndex = 1;
            // 
            // ChainingOptionsControl
            // 
            Controls.Add(chainingPanel);
            Name = "ChainingOptionsControl";
            Size = new System.Drawing.Size(585, 104);
            chainingPanel.ResumeLayout(false);
            chainingPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
