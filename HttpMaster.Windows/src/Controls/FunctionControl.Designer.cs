namespace HttpMaster.Windows.Controls
{
    partial class FunctionControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FunctionControl));
            functionTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            functionHelp = new HttpMaster.Windows.Components.AppHelpButton();
            panel1 = new HttpMaster.Windows.Components.ThemedPanel();
            SuspendLayout();
            // 
            // functionTextBox
            // 
            functionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            functionTextBox.Location = new System.Drawing.Point(0, 0);
            functionTextBox.Name = "functionTextBox";
            functionTextBox.Size = new System.Drawing.Size(150, 20);
            functionTextBox.TabIndex = 0;
            functionTextBox.TextChanged += functionTextBox_TextChanged;
            // 
            // functionHelp
            // 
            functionHelp.Dock = System.Windows.Forms.DockStyle.Right;
            functionHelp.HelpId = "function";
            functionHelp.Image = (System.Drawing.Image)resources.GetObject("functionHelp.Image");
            functionHelp.Location = new System.Drawing.Point(154, 0);
            functionHelp.Name = "functionHelp";
            functionHelp.Size = new System.Drawing.Size(23, 22);
            functionHelp.TabIndex = 32;
            functionHelp.TabStop = false;
            functionHelp.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            panel1.Dock = System.Windows.Forms.DockStyle.Right;
            panel1.Location = new System.Drawing.Point(150, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(4, 22);
            panel1.TabIndex = 33;
            // 
            // FunctionControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(functionTextBox);
            Controls.Add(panel1);
            Controls.Add(functionHelp);
            Name = "FunctionControl";
            Size = new System.Drawing.Size(177, 22);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private HttpMaster.Windows.Components.AppHelpButton functionHelp;
        private HttpMaster.Windows.Components.ThemedTextBox functionTextBox;
        private HttpMaster.Windows.Components.ThemedPanel panel1;
    }
}
