/*
 * A modal form base that adds the designer setup and disposal on top of BaseModalForm, so that
 * concrete dialogs can derive from it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    /// <summary>
    /// This is base form, which could be used by default
    /// </summary>
    public class BaseActiveModalForm : BaseModalForm
    {
        /// <summary>
        /// Base form
        /// </summary>
        protected BaseActiveModalForm()
        {
            InitializeComponent();
        }


        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sets only the default client size of 684x462; derived forms such as CredentialsForm set
        /// their own size in their own InitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseActiveModalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size( 684, 462);
            this.Name = "BaseActiveModalForm";
            this.ResumeLayout(false);

        }
    }
}
