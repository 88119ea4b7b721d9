/*
 * Multiline header editor: a text box with side buttons for actions, including or excluding lines,
 * inserting a standard header, and help. The constructor applies the word-wrap setting when
 * settings exist, then links both the action button and the include/exclude button to the text
 * box. Focus entering or leaving the text box is reported to the owner.
 */
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using System;

namespace HttpMaster.Windows.Controls
{
    public partial class HeadersControl : ThemedUserControl
    {
        public event EventHandler<IActionField> ActionFieldEnter;
        public event EventHandler ActionFieldLeave;

        public HeadersControl()
        {
            InitializeComponent();

            // Without settings the designer's vertical-only scroll bar stays; with wrap off both
            // bars are used so long lines can be scrolled sideways.
            if (AppData.ApplicationSettings != null)
            {
                headersTextBox.WordWrap = AppData.ApplicationSettings.WordWrapExecutionData;
                headersTextBox.ScrollBars = AppData.ApplicationSettings.WordWrapExecutionData ? System.Windows.Forms.ScrollBars.Vertical : System.Windows.Forms.ScrollBars.Both;
            }

            headersTextBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            headersTextBox.AreCommentsSupported = true;

            // Each button is linked to the text box and configured before its CreateActions call.
            headersActionButton.ActionTextBox = headersTextBox;
            headersActionButton.IgnoreLineBreaks = true;
            headersActionButton.ShowWordWrap = true;
            headersActionButton.CreateActions();

            requestBodyIncludeExcludeButton.ActionTextBox = headersTextBox;
            requestBodyIncludeExcludeButton.CreateActions();
        }

        public string RequestEncoding { set { headersActionButton.RequestEncoding = value; } }
        public string HeadersText { get { return headersTextBox.Text; } set { headersTextBox.Text = value; } }

        /// <summary>
        /// Focuses the box, then appends the text PrepareNewHeader builds from the current
        /// contents, always at the end regardless of the caret.
        /// </summary>
        private void insertStandardHeaderButton_InsertHeader(object sender, EventArgs e)
        {
            headersTextBox.Focus();
            headersTextBox.AppendText(insertStandardHeaderButton.PrepareNewHeader(headersTextBox.Text));
        }

        private void headersTextBox_Enter(object sender, EventArgs e)
        {
            // The sender, the headers text box, is cast to IActionField and sent as event data;
            // the cast throws if the sender does not implement that interface.
            ActionFieldEnter?.Invoke(sender, (IActionField)sender);
        }

        private void headersTextBox_Leave(object sender, EventArgs e)
        {
            ActionFieldLeave?.Invoke(sender, e);
        }
    }
}
