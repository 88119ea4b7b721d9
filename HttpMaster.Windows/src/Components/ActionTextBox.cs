/*
 * Gives a themed text box the IActionField surface that action menus use, mapping selection, text
 * and focus onto the standard TextBox members. Edits go through SelectedText, so they replace the
 * current selection. When AreCommentsSupported is set, keyboard shortcuts add or remove a "//"
 * prefix on every line the selection touches.
 */
using System;
using System.Windows.Forms;

using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components
{
    internal class ActionTextBox : ThemedTextBox, IActionField
    {
        #region Fields

        private readonly IncludeExcludeShortcutHelper _shortcuts = new IncludeExcludeShortcutHelper();

        #endregion

        #region IActionField Members

        bool IActionField.IsFocused => this.Focused;

        void IActionField.SetFocus()
        {
            this.Focus();
        }


        int IActionField.SelectedLength
        {
            get => this.SelectionLength;
            set => this.SelectionLength = value;
        }

        int IActionField.SelectedStart
        {
            get => this.SelectionStart;
            set => this.SelectionStart = value;
        }

        string IActionField.TextValue
        {
            get => this.Text;
            set => this.Text = value;
        }

        bool IActionField.HideSelected
        {
            get => this.HideSelection;

            set => this.HideSelection = value;
        }

        public void InsertFragment(int position, string fragment)
        {
            this.SelectedText = fragment;
        } 

        public void ReplaceFragment(string fragment)
        {
            this.SelectedText = fragment;
        }

        public void ChangeWordWrap()
        {
            this.WordWrap = !this.WordWrap;
            // Wrapped text needs no horizontal scrolling, so only the vertical bar is kept;
            // turning wrap off restores both bars.
            this.ScrollBars = this.WordWrap ? ScrollBars.Vertical : ScrollBars.Both;
        }
        
        public bool AreCommentsSupported { get; set; }

        public bool IsWordWrap => WordWrap;

        /// <summary>
        /// include true strips a leading "//" from each touched line, and false adds one to lines
        /// that lack it; empty or whitespace-only text is left unchanged.
        /// </summary>
        public void IncludeExcludeLines(bool include)
        {
            if(string.IsNullOrWhiteSpace(Text)) return;

            var lineSeparators = new[] { Environment.NewLine };
            var originalLines = Lines;

            var selectionStart = this.SelectionStart;
            var selectionEnd = this.SelectionStart + this.SelectionLength;

            var selectionFragment = Text.Substring(0, selectionStart);
            var lineSelectionFragement = Text.Substring(0, selectionEnd);

            var firstSelectedLineIdx = selectionFragment.Split(lineSeparators, StringSplitOptions.None).Length -1;
            var lastSelectedLineIdx = lineSelectionFragement.Split(lineSeparators, StringSplitOptions.None).Length -1;

            const string commentChars =  "//";
            
            int position = 0;

            // move to begin of first selected line
            for (var lineIndex = 0; lineIndex < firstSelectedLineIdx; lineIndex++)
            {
                var s = originalLines[lineIndex];

                position += s.Length + Environment.NewLine.Length;
            }

            for (int i = firstSelectedLineIdx; i <= lastSelectedLineIdx; i++)
            {
                var line = originalLines[i];
                var isExcluded = line.StartsWith(commentChars, StringComparison.OrdinalIgnoreCase);

                SelectionStart = position;
                SelectionLength = 0;

                if (include)
                {
                    if (isExcluded)
                    {
                        SelectionLength = commentChars.Length;
                        this.ReplaceFragment(string.Empty);
                        position -= commentChars.Length;
                    }
                }
                else
                {
                    if (!isExcluded)
                    {
                        this.ReplaceFragment(commentChars);
                        position += commentChars.Length;
                    }
                }

                position += line.Length + Environment.NewLine.Length;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // When the helper returns true the key is reported as consumed and base handling is
            // skipped; the first callback adds prefixes, the second removes them.
            if (AreCommentsSupported && _shortcuts.Handle(
                keyData,
                () => IncludeExcludeLines(false),
                () => IncludeExcludeLines(true))) {
                    return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion
    }
}
