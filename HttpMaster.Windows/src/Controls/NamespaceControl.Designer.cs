namespace HttpMaster.Windows.Controls
{
    partial class NamespaceControl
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
            namespacePrefixTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            label2 = new HttpMaster.Windows.Components.ThemedLabel();
            namespaceUriTextBox = new HttpMaster.Windows.Components.ThemedTextBox();
            panel1 = new HttpMaster.Windows.Components.ThemedPanel();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(0, 7);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(51, 13);
            label1.TabIndex = 0;
            label1.Text = "Ns prefix:";
            // 
            // namespacePrefixTextBox
            // 
            namespacePrefixTextBox.Location = new System.Drawing.Point(69, 4);
            namespacePrefixTextBox.Name = "namespacePrefixTextBox";
            namespacePrefixTextBox.Size = new System.Drawing.Size(123, 20);
            namespacePrefixTextBox.TabIndex = 0;
            namespacePrefixTextBox.TextChanged += namespacePrefixTextBox_TextChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(210, 7);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(45, 13);
            label2.TabIndex = 8;
            label2.Text = "Ns URI:";
            // 
            // namespaceUriTextBox
            // 
            namespaceUriTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            namespaceUriTextBox.Location = new System.Drawing.Point(263, 4);
            namespaceUriTextBox.Name = "namespaceUriTextBox";
            namespaceUriTextBox.Size = new System.Drawing.Size(307, 20);
            namespaceUriTextBox.TabIndex = 1;
            namespaceUriTextBox.TextChanged += namespacePrefixTextBox_TextChanged;
            // 
            // panel1
            // 
            panel1.Controls.Add(namespaceUriTextBox);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(namespacePrefixTextBox);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(570, 26);
            panel1.TabIndex = 9;
            // 
            // NamespaceControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panel1);
            Name = "NamespaceControl";
            Size = new System.Drawing.Size(570, 26);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private HttpMaster.Windows.Components.ThemedLabel label1;
        private HttpMaster.Windows.Components.ThemedTextBox namespacePrefixTextBox;
        private HttpMaster.Windows.Components.ThemedLabel label2;
        private HttpMaster.Windows.Components.ThemedTextBox namespaceUriTextBox;
        private HttpMaster.Windows.Components.ThemedPanel panel1;
    }
}
