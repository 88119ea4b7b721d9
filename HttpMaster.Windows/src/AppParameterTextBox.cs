using System;
using System.Drawing;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    class AppParameterTextBox : TextBox
    {
        public event EventHandler<OpenParameterMenuEventArgs> OpenParameterMenu;

        /// <summary>
        /// Raises a fake Ctrl+Space so opening the menu from code follows the same path as the
        /// keyboard shortcut.
        /// </summary>
        public void ShowParameterMenu()
        {
            var keyEventArgs = new KeyEventArgs(Keys.Space | Keys.Control);
            OnKeyDown(keyEventArgs);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Base runs first so KeyDown subscribers still see every key, including Ctrl+Space.
            base.OnKeyDown(e);
            
            if ((!e.Control) || (e.KeyCode != Keys.Space))
            {
                return;
            }

            if (OpenParameterMenu != null)
            {
                // At the end of the text this does not give a usable caret position, which is why
                // the last-character case below works it out by hand.
                Point charPos = GetPositionFromCharIndex(SelectionStart);
                int x = charPos.X, y = charPos.Y;

                // test if we are at last character
                if ((SelectionStart == Text.Length) && (SelectionStart != 0))
                {
                    Graphics g = CreateGraphics();
                    try
                    {
                        // Test if we are on next line
                        if (string.Compare(Text.Substring(SelectionStart - 1, 1), "\n",
                                           StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            // We are not
                            Point pos = GetPositionFromCharIndex(SelectionStart - 1);

                            // take left, top corner
                            x = pos.X;
                            y = pos.Y;

                            // Find the size of the prior character
                            string text = Text.Substring(SelectionStart - 1, 1);
                            SizeF size = g.MeasureString(text, Font);

                            // Move to the right to approximate the location of cursor
                            x += (int)size.Width;
                        }
                        else
                        {
                            // At the start of a new line, hence it is simpler
                            x = 0;
                            int lineNumber = GetLineFromCharIndex(SelectionStart);
                            // Uses the height of the first line times the line index. For example,
                            // a 13-pixel line on line 3 gives y = 39. Lines[0] exists because the
                            // text is not empty here.
                            y = (int)g.MeasureString(Lines[0], Font).Height * lineNumber;
                        }
                    }
                    finally
                    {
                        g.Dispose();
                    }
                }
                // The position is in the text box's own client coordinates.
                OpenParameterMenu(this, new OpenParameterMenuEventArgs { CursorPosition = new Point(x, y) });
            }

            // The key press is suppressed whether the event was handled or not.
            e.SuppressKeyPress = true;
        }
    }
}
