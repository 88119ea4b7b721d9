// Stand-in for the native Scintilla editor control, built on a WinForms text control: margins and
// markers. Their settings are stored but not drawn.
using System.Drawing;

namespace ScintillaNET
{
    public class Margin
    {
        public int Width { get; set; }
        public MarginType Type { get; set; }
        public uint Mask { get; set; }
        public bool Sensitive { get; set; }
    }

    public class MarginCollection
    {
        private readonly Margin[] _margins = Enumerable.Range(0, 5).Select(_ => new Margin()).ToArray();

        public Margin this[int index] => _margins[index];
    }

    public class Marker
    {
        // Marker numbers 25 to 31 are the fold markers; the mask has their bits set.
        public const int FolderEnd = 25;
        public const int FolderOpenMid = 26;
        public const int FolderMidTail = 27;
        public const int FolderTail = 28;
        public const int FolderSub = 29;
        public const int Folder = 30;
        public const int FolderOpen = 31;
        public const uint MaskFolders = 0xFE000000;

        private Color _foreColor;
        private Color _backColor;

        public MarkerSymbol Symbol { get; set; }

        public void SetForeColor(Color color) => _foreColor = color;

        public void SetBackColor(Color color) => _backColor = color;
    }

    public class MarkerCollection
    {
        private readonly Marker[] _markers = Enumerable.Range(0, 32).Select(_ => new Marker()).ToArray();

        public Marker this[int index] => _markers[index];
    }
}
