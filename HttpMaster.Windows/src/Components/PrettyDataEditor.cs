/*
 * Editable Scintilla field that implements IActionField for toolbar actions. It auto-indents new
 * lines, drops typed control characters, and comments or uncomments the selected lines with a
 * leading //. The commenting runs through IncludeExcludeLines or, when AreCommentsSupported is
 * set, through the shortcuts IncludeExcludeShortcutHelper recognizes.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HttpMaster.Windows.Other;
using ScintillaNET;

namespace HttpMaster.Windows.Components
{
    internal class PrettyDataEditor : PrettyDataField, IActionField
    {
        /// <summary>
        /// Matches only leading spaces, not tabs; on a line without any it matches the empty
        /// string.
        /// </summary>
        private const string LeadingWhiteSpaceRegex = @"^ *";
        private readonly IncludeExcludeShortcutHelper _shortcuts = new IncludeExcludeShortcutHelper();

        public PrettyDataEditor()
        {
            KeyPress += OnKeyPress;
            InsertCheck += OnInsertCheck;
        }

        private void OnInsertCheck(object sender, InsertCheckEventArgs e)
        {
            // Only insertions ending in Environment.NewLine trigger auto-indent. Example: with the
            // caret on "    a", Enter inserts a newline and four spaces are appended, so the new
            // line starts at the same indent.
            if (!e.Text.EndsWith(Environment.NewLine))
            {
                return;
            }
            Match whiteSpaceAtTheEndOfLine = Regex.Match(Lines[CurrentLine].Text, LeadingWhiteSpaceRegex);
            e.Text += whiteSpaceAtTheEndOfLine.Value;
        }

        private void OnKeyPress(object sender, KeyPressEventArgs keyPressEventArgs)
        {
            // Codes below 32 are control characters; marking them handled stops them from being
            // inserted as text.
            if (keyPressEventArgs.KeyChar < 32)
            {
                keyPressEventArgs.Handled = true;
            }
        }

        bool IActionField.IsFocused => Focused;
        void IActionField.SetFocus() => Focus();

        int IActionField.SelectedLength
        {
            get => SelectionEnd - SelectionStart;
            set => SelectionEnd = SelectionStart + value;
        }

        int IActionField.SelectedStart
        {
            get => SelectionStart;
            set => SelectionStart = value;
        }

        string IActionField.TextValue
        {
            get => Text;
            set => Text = value;
        }

        public void InsertFragment(int position, string fragment)
        {
            InsertText(position, fragment);
        }

        public void ReplaceFragment(string fragment)
        {
            ReplaceSelection(fragment);
        }

        public void ChangeWordWrap()
        {
            WrapMode = WrapMode == WrapMode.None ? WrapMode.Word : WrapMode.None;
        }

        bool IActionField.HideSelected
        {
            get => false;
            set
            {
            }
        }

        public bool IsWordWrap => WrapMode != WrapMode.None;
        public bool AreCommentsSupported { get; set; }

        public void IncludeExcludeLines(bool include)
        {
            if (String.IsNullOrWhiteSpace(Text))
            {
                return;
            }
            // Start and end are captured before the loop because the include branch moves the
            // selection while removing prefixes.
            int selectionPos = SelectionStart;
            int selectionEnd = SelectionEnd;
            int startLine = LineFromPosition(selectionPos);
            int endLine = LineFromPosition(selectionEnd);
            for (int i = startLine; i <= endLine; i++)
            {
                // Position is re-read on each pass because earlier edits shift later lines; line
                // indexes stay valid since no line breaks are added or removed.
                int lineStart = Lines[i].Position;
                // Only a // at column 0 counts, so an indented "  //x" is treated as uncommented
                // and gets another prefix on exclude.
                bool isIncluded = Lines[i].Text.StartsWith(@"//", StringComparison.OrdinalIgnoreCase);
                if (include)
                {
                    if (!isIncluded)
                    {
                        continue;
                    }
                    SelectionStart = lineStart;
                    SelectionEnd = SelectionStart + @"//".Length;
                    ReplaceFragment(String.Empty);
                }
                else
                {
                    if (isIncluded)
                    {
                        continue;
                    }
                    InsertFragment(lineStart, @"//");
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The first action passed to Handle excludes (adds //) and the second includes
            // (removes //); returning true keeps the key from reaching Scintilla.
            if (AreCommentsSupported && _shortcuts.Handle(keyData, () => IncludeExcludeLines(false), () => IncludeExcludeLines(true)))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
