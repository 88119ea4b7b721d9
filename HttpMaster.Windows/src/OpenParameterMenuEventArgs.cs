/*
 * Carries the point where a parameter menu should open.
 */
using System;
using System.Drawing;

namespace HttpMaster.Windows
{
    class OpenParameterMenuEventArgs : EventArgs
    {
        public Point CursorPosition { get; set; }
    }
}
