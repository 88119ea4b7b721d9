// Stand-in for the commercial PDF writer's bookmark (no registry serves it), handing on to PDFsharp:
// each bookmark becomes a PDFsharp outline pointing at its page and Y position, its nodes nested below it.
using System;
using System.Collections.Generic;

namespace dbAutoTrack.PDFWriter
{
    public class Bookmark : IDisposable
    {
        public Bookmark(string title, Page page, float y)
        {
            Title = title;
            Page = page;
            Y = y;
        }

        public List<Bookmark> Nodes { get; } = new List<Bookmark>();

        internal string Title { get; }
        internal Page Page { get; }
        internal float Y { get; }

        public void Dispose()
        {
            Nodes.Clear();
        }
    }
}
