namespace HttpMaster.Windows.Controls
{
    partial class ParameterDataTypeControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            credentialsPanel = new HttpMaster.Windows.Components.ThemedPanel();
            Label31 = new HttpMaster.Windows.Components.ThemedLabel();
            dynamicParameterFormatComboBox = new HttpMaster.Windows.Components.ThemedComboBox();
            dynamicParameterDataTypeComboBox = new HttpMaster.Windows.Components.ThemedComboBox();
            label22 = new HttpMaster.Windows.Components.ThemedLabel();
            credentialsPanel.SuspendLayout();
            SuspendLayout();
            // 
            // credentialsPanel
            // 
            credentialsPanel.Controls.Add(Label31);
            credentialsPanel.Controls.Add(dynamicParameterFormatComboBox);
            credentialsPanel.Controls.Add(dynamicParameterDataTypeComboBox);
            credentialsPanel.Controls.Add(label22);
            credentialsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            credentialsPanel.Location = new System.Drawing.Point(0, 0);
            credentialsPanel.Name = "credentialsPanel";
            credentialsPanel.Size = new System.Drawing.Size(585, 48);
            credentialsPanel.TabIndex = 16;
            // 
            // Label31
            // 
            Label31.AutoSize = true;
            Label31.Location = new System.Drawing.Point(0, 28);
            Label31.Name = "Label31";
            Label31.Size = new System.Drawing.Size(42, 13);
            Label31.TabIndex = 12;
            Label31.Text = "Format:";
            // 
            // dynamicParameterFormatComboBox
            // 
            dynamicParameterFormatComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dynamicParameterFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            dynamicParameterFormatComboBox.FormattingEnabled = true;
            dynamicParameterFormatComboBox.Location = new System.Drawing.Point(119, 25);
            dynamicParameterFormatComboBox.Name = "dynamicParameterFormatComboBox";
            dynamicParameterFormatComboBox.Size = new System.Drawing.Size(466, 21);
            dynamicParameterFormatComboBox.TabIndex = 1;
            dynamicParameterFormatComboBox.SelectionChangeCommitted += dynamicParameterFormatComboBox_SelectedValueChanged;
            // 
            // dynamicParameterDataTypeComboBox
            // 
            dynamicParameterDataTypeComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dynamicParameterDataTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            dynamicParameterDataTypeComboBox.FormattingEnabled = true;
            dynamicParameterDataTypeComboBox.Location = new System.Drawing.Point(119, 0);
            dynamicParameterDataTypeComboBox.Name = "dynamicParameterDataTypeComboBox";
            dynamicParameterDataTypeComboBox.Size = new System.Drawing.Size(466, 21);
            dynamicParameterDataTypeComboBox.TabIndex = 0;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(0, 3);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(56, 13);
            label22.TabIndex = 11;
            label22.Text = "Data type:";
            // 
            // ParameterDataType
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(credentialsPanel);
            Name = "ParameterDataType";
            Size = new System.Drawing.Size(585, 48);
            credentialsPanel.ResumeLayout(false);
            credentialsPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private HttpMaster.Windows.Components.ThemedPanel credentialsPanel;
        private HttpMaster.Windows.Components.ThemedLabel Label31;
        private HttpMaster.Windows.Components.ThemedComboBox dynamicParameterFormatComboBox;
        private HttpMaster.Windows.Components.ThemedComboBox dynamicParameterDataTypeComboBox;
        private HttpMaster.Windows.Components.ThemedLabel label22;
    }
}
