/*
 * The caller sets SelectedTheme and then calls FillData, which binds the themes from
 * ThemeProcedures by Id and Name, preselects the current one and enables OK. OkClick copies the
 * choice back into SelectedTheme and sets the dialog result to OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Windows.Components;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Picks the colour theme; the windows take it from the next start, since each control reads
    /// its colours when it is made.
    /// </summary>
    public class ColorThemeForm : BaseModalForm
    {
        private ThemedComboBox themeComboBox;

        public ColorThemeForm()
        {
            InitializeComponent();
        }

        public byte SelectedTheme { get; set; }

        public void FillData()
        {
            themeComboBox.DataSource = ThemeProcedures.GetThemes();
            themeComboBox.ValueMember = "Id";
            themeComboBox.DisplayMember = "Name";
            // Set last, once DataSource and ValueMember are in place, so the value can be matched
            // against the theme Ids.
            themeComboBox.SelectedValue = SelectedTheme;
            okButton.Enabled = true;
        }

        protected override void OkClick()
        {
            // The unboxing cast works only if each theme Id is a boxed byte.
            SelectedTheme = (byte)themeComboBox.SelectedValue;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            themeComboBox = new ThemedComboBox();
            controlGroupBox.SuspendLayout();
            SuspendLayout();
            okButton.Size = new System.Drawing.Size(87, 29);
            cancelButton.Size = new System.Drawing.Size(87, 29);
            // 
            // themeComboBox
            // 
            themeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            themeComboBox.Location = new System.Drawing.Point(20, 20);
            themeComboBox.Name = "themeComboBox";
            themeComboBox.Size = new System.Drawing.Size(250, 23);
            // 
            // controlGroupBox
            // 
            controlGroupBox.Controls.Add(themeComboBox);
            // 
            // ColorThemeForm
            // 
            ClientSize = new System.Drawing.Size(420, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ColorThemeForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Color Theme";
            controlGroupBox.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
