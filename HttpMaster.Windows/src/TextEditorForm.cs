/*
 * Modal dialog that edits text in a pretty-data editor, with action, format and
 * include/exclude-lines buttons all bound to that editor. Callers set TextData, IsWordWrap,
 * IsBasicRequest and IsSwagger, then call FillData to push them into the editor. Values set after
 * FillData are not applied until it runs again. OK is enabled by a user edit, or at once for
 * Swagger text. OkClick then copies the editor text back into TextData for the caller to read.
 */
using System;
using HttpMaster.Global;
using HttpMaster.Texts;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using HttpMaster.Windows.Components;
using HttpMaster.Images;

namespace HttpMaster.Windows
{
    public class TextEditorForm : BaseModalForm
    {
        public TextEditorForm()
        {
            InitializeComponent();
            textEditorActionButton.ShowWordWrap = true;
            textEditorActionButton.ActionTextBox = textEditor;
            textEditorActionButton.CreateActions();

            textEditorIncludeExcludeButton.ActionTextBox = textEditor;
            textEditorIncludeExcludeButton.CreateActions();

            formatBodyButton.Image = Icons.GetImageFromResourceIcon("formatBody");
            var toolTip = new ToolTip();
            toolTip.SetToolTip(formatBodyButton, FormStrings.formatText);
            formatBodyButton.ActionTextBox = textEditor;
            formatBodyButton.ButtonType = GlobalValues.FormatButtonType.Body;
        }

        public string TextData { get; set; }

        public bool IsWordWrap { get; set; }

        public bool IsBasicRequest { private get; set; }

        public string RequestEncoding
        {
            set => textEditorActionButton.RequestEncoding = value;
        }

        public bool IsSwagger { private get; set; }

        public void FillData(GlobalValues.PrettyViewEnum viewType)
        {
            textEditor.ViewType = viewType;
            textEditor.InitializeField();
            textEditor.WrapMode = IsWordWrap ? ScintillaNET.WrapMode.Word : ScintillaNET.WrapMode.None;
            textEditor.Text = TextData;
            textEditorIncludeExcludeButton.Visible = IsBasicRequest;
            textEditor.AreCommentsSupported = IsBasicRequest;

            // Swagger text hides formatting and lets OK be pressed without any edit.
            if (IsSwagger)
            {
                formatBodyButton.Visible = false;
                okButton.Enabled = true;
            }
        }

        protected override void OkClick()
        {
            // TextData is replaced only here, so after Cancel it still holds the value the caller
            // supplied.
            TextData = textEditor.Text;
            DialogResult = DialogResult.OK;
        }

        #region Events

        private void TextEditorForm_Load(object? sender, EventArgs e)
        {
            textEditor.Focus();
        }

        private void textEditor_TextChanged(object? sender, EventArgs e)
        {
            // Requiring focus means text changes made while the editor is unfocused, such as
            // FillData loading TextData before the form shows, leave the OK button as it was.
            if (textEditor.Focused)
                okButton.Enabled = true;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        private ActionButton textEditorActionButton;
        private PrettyDataDynamicEditor textEditor;
        private IncludeExcludeLinesButton textEditorIncludeExcludeButton;
        private FormatButton formatBodyButton;

        private void InitializeComponent()
        {
	        var resources = new System.ComponentModel.ComponentResourceManager(typeof(TextEditorForm));
            textEditorActionButton = new ActionButton();
            textEditor = new PrettyDataDynamicEditor();
            textEditorIncludeExcludeButton = new IncludeExcludeLinesButton();
            formatBodyButton = new FormatButton();
            topPanel.SuspendLayout();
            bottomPanel2.SuspendLayout();
            middlePanel.SuspendLayout();
            controlGroupBox.SuspendLayout();
            SuspendLayout();
            okButton.Location = new Point(837, 0);
            okButton.Margin = new Padding(5, 3, 5, 3);
            okButton.Size = new Size(88, 29);
            cancelButton.Location = new Point(931, 0);
            cancelButton.Margin = new Padding(5, 3, 5, 3);
            cancelButton.Size = new Size(88, 29);
            topPanel.Margin = new Padding(5, 3, 5, 3);
            topPanel.Size = new Size(1031, 40);
            topPanel.Visible = false;
            bottomPanel2.Location = new System.Drawing.Point(0, 606);
            bottomPanel2.Margin = new Padding(5, 3, 5, 3);
            bottomPanel2.Size = new System.Drawing.Size(1031, 29);
            middlePanel.Margin = new Padding(5, 3, 5, 3);
            middlePanel.Size = new System.Drawing.Size(1031, 554);
            textEditorActionButton.BackColor = Color.Transparent;
            textEditorActionButton.FlatAppearance.BorderSize = 0;
            textEditorActionButton.FlatStyle = FlatStyle.Flat;
            textEditorActionButton.Image = (Image) resources.GetObject("textEditorActionButton.Image");
            textEditorActionButton.ImageName = null;
            textEditorActionButton.Location = new System.Drawing.Point(10, 8);
            textEditorActionButton.Margin = new Padding(4, 3, 4, 3);
            textEditorActionButton.Name = "textEditorActionButton";
            textEditorActionButton.Size = new System.Drawing.Size(27, 25);
            textEditorActionButton.TabIndex = 1;
            textEditorActionButton.TooltipText = null;
            textEditorActionButton.UseVisualStyleBackColor = false;
            textEditor.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            textEditor.BorderStyle = ScintillaNET.BorderStyle.FixedSingle;
            textEditor.DisableChangeNotification = false;
            textEditor.LexerName = null;
            textEditor.Location = new System.Drawing.Point(10, 39);
            textEditor.Margin = new Padding(4, 3, 4, 3);
            textEditor.Name = "textEditor";
            textEditor.RenamedItems = null;
            textEditor.Size = new System.Drawing.Size(1012, 506);
            textEditor.TabIndex = 0;
            textEditor.ViewType = GlobalValues.PrettyViewEnum.Text;
            textEditor.WrapMode = ScintillaNET.WrapMode.Word;
            textEditor.TextChanged += new EventHandler(textEditor_TextChanged);
            textEditorIncludeExcludeButton.BackColor = Color.Transparent;
            textEditorIncludeExcludeButton.FlatAppearance.BorderSize = 0;
            textEditorIncludeExcludeButton.FlatStyle = FlatStyle.Flat;
            textEditorIncludeExcludeButton.Image = (Image) resources.GetObject("textEditorIncludeExcludeButton.Image");
            textEditorIncludeExcludeButton.Location = new System.Drawing.Point(60, 8);
            textEditorIncludeExcludeButton.Margin = new Padding(4, 3, 4, 3);
            textEditorIncludeExcludeButton.Name = "textEditorIncludeExcludeButton";
            textEditorIncludeExcludeButton.Size = new System.Drawing.Size(27, 25);
            textEditorIncludeExcludeButton.TabIndex = 3;
            textEditorIncludeExcludeButton.UseVisualStyleBackColor = false;
            formatBodyButton.BackColor = Color.Transparent;
            formatBodyButton.FlatAppearance.BorderSize = 0;
            formatBodyButton.FlatStyle = FlatStyle.Flat;
            formatBodyButton.Location = new Point(35, 8);
            formatBodyButton.Name = "formatBodyButton";
            formatBodyButton.Size = new Size(27, 25);
            formatBodyButton.TabIndex = 2;
            formatBodyButton.UseVisualStyleBackColor = false;
            controlGroupBox.Controls.Add(formatBodyButton);
            controlGroupBox.Controls.Add(textEditorIncludeExcludeButton);
            controlGroupBox.Controls.Add(textEditorActionButton);
            controlGroupBox.Controls.Add(textEditor);
            controlGroupBox.Margin = new Padding(5, 3, 5, 3);
            controlGroupBox.Padding = new Padding(5, 3, 5, 3);
            controlGroupBox.Size = new System.Drawing.Size(1031, 554);
            bottomPanel1.Location = new System.Drawing.Point(0, 594);
            bottomPanel1.Margin = new Padding(5, 3, 5, 3);
            bottomPanel1.Size = new System.Drawing.Size(1031, 12);
            bottomPanel3.Location = new System.Drawing.Point(0, 635);
            bottomPanel3.Margin = new Padding(5, 3, 5, 3);
            bottomPanel3.Size = new System.Drawing.Size(1031, 12);
            buttonPanel2.Location = new Point(925, 0);
            buttonPanel2.Margin = new Padding(5, 3, 5, 3);
            buttonPanel1.Location = new Point(1019, 0);
            buttonPanel1.Margin = new Padding(5, 3, 5, 3);
            headerLabel.Margin = new Padding(5, 0, 5, 0);
            headerLabel.Padding = new Padding(7, 0, 7, 0);
            headerLabel.Size = new Size(1031, 40);
            AutoScaleDimensions = new SizeF(7F, 15F);
            ClientSize = new Size(1031, 647);
            Margin = new Padding(5, 3, 5, 3);
            MaximizeBox = true;
            Name = "TextEditorForm";
            Text = "Text Editor";
            Load += new EventHandler(TextEditorForm_Load);
            topPanel.ResumeLayout(false);
            bottomPanel2.ResumeLayout(false);
            middlePanel.ResumeLayout(false);
            controlGroupBox.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
