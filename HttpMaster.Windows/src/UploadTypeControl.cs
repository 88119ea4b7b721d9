/*
 * Pair of radio buttons that chooses between uploading a typed string and uploading a file's
 * contents. Both buttons share this control as parent, so checking one unchecks the other.
 * UploadString and UploadFile read and set the buttons directly. Each CheckedChanged handler
 * forwards to UploadStringSet or UploadFileSet only when its own button becomes checked, so one
 * switch raises exactly one of them. The sender passed on is the radio button, not this control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Control determines type of file for uploading
    /// </summary>
    public class UploadTypeControl : UserControl
    {
        /// <summary>
        /// Occurs when upload string option is enabled
        /// </summary>
        public EventHandler UploadStringSet;

        /// <summary>
        /// Occurs when upload file option is enabled
        /// </summary>
        public EventHandler UploadFileSet;

        /// <summary>
        /// Control determines type of file for uploading
        /// </summary>
        public UploadTypeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Should string be uploaded or not
        /// </summary>
        public bool UploadString
        {
            get
            {
                return uploadTextRadioButton.Checked;
            }
            // Assigning true also unchecks the file option and raises UploadStringSet. Assigning
            // false leaves both buttons unchecked without raising anything.
            set
            {
                uploadTextRadioButton.Checked = value;
            }
        }

        /// <summary>
        /// Should file be uploaded or not
        /// </summary>
        public bool UploadFile
        {
            get { return uploadFileRadioButton.Checked; }
            set { uploadFileRadioButton.Checked = value; }
        }

        #region " Designer Code "

        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private RadioButton uploadFileRadioButton;
        private RadioButton uploadTextRadioButton;

        private void InitializeComponent()
        {
            this.uploadFileRadioButton = new System.Windows.Forms.RadioButton();
            this.uploadTextRadioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // uploadFileRadioButton
            // 
            this.uploadFileRadioButton.AutoSize = true;
            this.uploadFileRadioButton.Location = new System.Drawing.Point(234, 0);
            this.uploadFileRadioButton.Name = "uploadFileRadioButton";
            this.uploadFileRadioButton.Size = new System.Drawing.Size(292, 17);
            this.uploadFileRadioButton.TabIndex = 3;
            this.uploadFileRadioButton.TabStop = true;
            this.uploadFileRadioButton.Text = "File contents (enter file path or use action to browse files)";
            this.uploadFileRadioButton.UseVisualStyleBackColor = true;
            this.uploadFileRadioButton.CheckedChanged += new System.EventHandler(this.uploadFileRadioButton_CheckedChanged);
            // 
            // uploadTextRadioButton
            // 
            this.uploadTextRadioButton.AutoSize = true;
            this.uploadTextRadioButton.Location = new System.Drawing.Point(0, 0);
            this.uploadTextRadioButton.Name = "uploadTextRadioButton";
            this.uploadTextRadioButton.Size = new System.Drawing.Size(214, 17);
            this.uploadTextRadioButton.TabIndex = 2;
            this.uploadTextRadioButton.TabStop = true;
            this.uploadTextRadioButton.Text = "String (enter text or use action to create)";
            this.uploadTextRadioButton.UseVisualStyleBackColor = true;
            this.uploadTextRadioButton.CheckedChanged += new System.EventHandler(this.uploadTextRadioButton_CheckedChanged);
            // 
            // UploadTypeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uploadFileRadioButton);
            this.Controls.Add(this.uploadTextRadioButton);
            this.Name = "UploadTypeControl";
            this.Size = new System.Drawing.Size(526, 17);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// CheckedChanged fires on both the button losing and the button gaining the check; the
        /// Checked test keeps only the gaining one.
        /// </summary>
        private void uploadTextRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (uploadTextRadioButton.Checked && (UploadStringSet != null))
            {
                UploadStringSet(sender, e);
            }
        }

        private void uploadFileRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (uploadFileRadioButton.Checked && (UploadFileSet != null))
            {
                UploadFileSet(sender, e);
            }
        }
    }
}
