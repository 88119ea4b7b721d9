namespace HttpMaster.Windows.Controls
{
    partial class ParameterOptionsControl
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
            label1 = new HttpMaster.Windows.Components.ThemedLabel();
            label2 = new HttpMaster.Windows.Components.ThemedLabel();
            mainPanel = new HttpMaster.Windows.Components.ThemedPanel();
            urlEncodeControl = new UrlEncodeControl();
            functionControl = new FunctionControl();
            mainPanel.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(0, 7);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(63, 13);
            label1.TabIndex = 2;
            label1.Text = "Conversion:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(0, 32);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(71, 13);
            label2.TabIndex = 4;
            label2.Text = "URL encode:";
            // 
            // mainPanel
            // 
            mainPanel.Controls.Add(label2);
            mainPanel.Controls.Add(urlEncodeControl);
            mainPanel.Controls.Add(label1);
            mainPanel.Controls.Add(functionControl);
            mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mainPanel.Location = new System.Drawing.Point(0, 0);
            mainPanel.Name = "mainPanel";
            mainPanel.Size = new System.Drawing.Size(585, 54);
            mainPanel.TabIndex = 0;
            // 
            // urlEncodeControl
            // 
            urlEncodeControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            urlEncodeControl.Location = new System.Drawing.Point(119, 29);
            urlEncodeControl.Name = "urlEncodeControl";
            urlEncodeControl.Size = new System.Drawing.Size(465, 21);
            urlEncodeControl.TabIndex = 1;
            urlEncodeControl.UrlEncode = null;
            urlEncodeControl.OnChange += functionControl_OnChange;
            // 
            // functionControl
            // 
            functionControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            functionControl.Function = "";
            functionControl.Location = new System.Drawing.Point(119, 4);
            functionControl.Name = "functionControl";
            functionControl.Size = new System.Drawing.Size(465, 22);
            functionControl.TabIndex = 0;
            functionControl.OnChange += functionControl_OnChange;
            // 
            // ParameterOptionsControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(mainPanel);
            Name = "ParameterOptionsControl";
            Size = new System.Drawing.Size(585, 54);
            mainPanel.ResumeLayout(false);
            mainPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private HttpMaster.Windows.Components.ThemedLabel label1;
        private HttpMaster.Windows.Components.ThemedLabel label2;
        private UrlEncodeControl urlEncodeControl;
        private HttpMaster.Windows.Components.ThemedPanel mainPanel;
        private FunctionControl functionControl;
    }
}
