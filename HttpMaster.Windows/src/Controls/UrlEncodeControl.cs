/*
 * Shows the URL-encode choice as a single combo box that is filled at construction. UrlEncode
 * exposes the selected item as a nullable bool, and OnChange is raised from the combo's
 * SelectionChangeCommitted handler.
 */
using HttpMaster.Global;
using HttpMaster.Windows.Components;
using System;
using System.Windows.Forms;

namespace HttpMaster.Windows.Controls
{
    public class UrlEncodeControl : ThemedUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private UrlEncodeComboBox urlEncodeComboBox;

        public event EventHandler OnChange;

        public UrlEncodeControl()
        {
            InitializeComponent();

            urlEncodeComboBox.FillComboBox(GlobalValues.UrlEncodeGlobalTypeEnum.UrlOption);
        }

        private void urlEncodeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the user's choice (SelectionChangeCommitted) raises OnChange; programmatic
            // selection (e.g. setting UrlEncode) stays silent. Under Mono the combo has no focus
            // after a name was refused by a message box.
            OnChange?.Invoke(sender, new EventArgs());
        }

        public bool? UrlEncode
        {
            get
            {
                return (bool?)urlEncodeComboBox.SelectedValue;
            }
            set
            {
                // The found index picks the combo entry, which assumes the combo lists its items
                // in the order of GlobalValues.UrlEncodeOptions; a value not in that list gives
                // -1, which leaves no item selected.
                var index = GlobalValues.UrlEncodeOptions.FindIndex(x => x == value);
                urlEncodeComboBox.SelectedIndex = index;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.urlEncodeComboBox = new HttpMaster.Windows.Components.UrlEncodeComboBox();
            this.SuspendLayout();
            // 
            // urlEncodeComboBox
            // 
            this.urlEncodeComboBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.urlEncodeComboBox.FormattingEnabled = true;
            this.urlEncodeComboBox.Location = new System.Drawing.Point(0, 0);
            this.urlEncodeComboBox.Name = "urlEncodeComboBox";
            this.urlEncodeComboBox.Size = new System.Drawing.Size(580, 21);
            this.urlEncodeComboBox.TabIndex = 0;
            this.urlEncodeComboBox.SelectionChangeCommitted += new System.EventHandler(this.urlEncodeComboBox_SelectedIndexChanged);
            // 
            // UrlEncodeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.urlEncodeComboBox);
            this.Name = "UrlEncodeControl";
            this.Size = new System.Drawing.Size(580, 21);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
