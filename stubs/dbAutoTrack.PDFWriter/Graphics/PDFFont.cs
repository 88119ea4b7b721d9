// Stand-in for the commercial PDF writer's font (no registry serves it), handing on to PDFsharp.
// The font's bytes are read from the stream the caller passes and served to PDFsharp by a font resolver.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace dbAutoTrack.PDFWriter.Graphics
{
    public class PDFFont : IDisposable
    {
        private static readonly XGraphics MeasureContext = XGraphics.CreateMeasureContext(new XSize(1000, 1000), XGraphicsUnit.Point, XPageDirection.Downwards, null);

        private readonly string _faceName;
        private readonly XPdfFontOptions _pdfOptions;
        private readonly Dictionary<int, XFont> _fonts = new Dictionary<int, XFont>();
        private readonly Dictionary<string, double> _widths = new Dictionary<string, double>();

        /// <summary>
        /// PDFsharp always embeds the font (as a subset), so <paramref name="embed"/> changes nothing; nor does <paramref name="flag"/>,
        /// which the caller always passes as false. The style is kept with the face: the bytes are that style's font file.
        /// </summary>
        public PDFFont(string fontName, Stream fontStream, FontStyle style, bool embed, bool flag, Encoding encoding, bool isTtc)
        {
            byte[] fontBytes;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                fontStream.CopyTo(memoryStream);
                fontBytes = memoryStream.ToArray();
            }
            if (isTtc) fontBytes = FirstFontOfCollection(fontBytes);

            _faceName = fontName + "|" + style;
            StreamFontResolver.Register(_faceName, fontBytes);
            _pdfOptions = new XPdfFontOptions(encoding?.CodePage == 1252 ? PdfFontEncoding.WinAnsi : PdfFontEncoding.Unicode);
        }

        /// <summary>The line height of the font at the given size, in points.</summary>
        public float Height(int fontSize)
        {
            return (float)GetFont(fontSize).GetHeight();
        }

        public void Dispose()
        {
            _fonts.Clear();
            _widths.Clear();
        }

        internal XFont GetFont(int fontSize)
        {
            if (!_fonts.TryGetValue(fontSize, out XFont font))
            {
                font = new XFont(_faceName, fontSize, XFontStyleEx.Regular, _pdfOptions);
                _fonts[fontSize] = font;
            }
            return font;
        }

        /// <summary>The width of the text at the given size: the sum of its characters' widths, each measured once.</summary>
        internal double Width(string text, int fontSize)
        {
            double width = 0;
            for (int i = 0; i < text.Length; i++)
            {
                string character = char.IsHighSurrogate(text[i]) && i + 1 < text.Length ? text.Substring(i, 2) : text[i].ToString();
                string key = fontSize + "|" + character;
                if (!_widths.TryGetValue(key, out double characterWidth))
                {
                    characterWidth = MeasureContext.MeasureString(character, GetFont(fontSize)).Width;
                    _widths[key] = characterWidth;
                }
                width += characterWidth;
                i += character.Length - 1;
            }
            return width;
        }

        /// <summary>PDFsharp reads no TrueType collections: copy the collection's first font into a font file of its own.</summary>
        private static byte[] FirstFontOfCollection(byte[] collection)
        {
            int directory = ReadInt32(collection, 12);
            int tableCount = (collection[directory + 4] << 8) | collection[directory + 5];
            int headerLength = 12 + tableCount * 16;

            using (MemoryStream font = new MemoryStream())
            {
                font.Write(collection, directory, headerLength);
                byte[] header = font.ToArray();
                for (int i = 0; i < tableCount; i++)
                {
                    int record = 12 + i * 16;
                    int offset = ReadInt32(header, record + 8);
                    int length = ReadInt32(header, record + 12);
                    WriteInt32(header, record + 8, (int)font.Position);
                    font.Write(collection, offset, length);
                    while (font.Position % 4 != 0) font.WriteByte(0);
                }
                font.Position = 0;
                font.Write(header, 0, headerLength);
                return font.ToArray();
            }
        }

        private static int ReadInt32(byte[] bytes, int index)
        {
            return (bytes[index] << 24) | (bytes[index + 1] << 16) | (bytes[index + 2] << 8) | bytes[index + 3];
        }

        private static void WriteInt32(byte[] bytes, int index, int value)
        {
            bytes[index] = (byte)(value >> 24);
            bytes[index + 1] = (byte)(value >> 16);
            bytes[index + 2] = (byte)(value >> 8);
            bytes[index + 3] = (byte)value;
        }

        /// <summary>Serves PDFsharp the bytes of the fonts read from the callers' streams, by face name.</summary>
        private sealed class StreamFontResolver : IFontResolver
        {
            private static readonly StreamFontResolver Instance = new StreamFontResolver();
            private readonly Dictionary<string, byte[]> _fontBytes = new Dictionary<string, byte[]>();

            internal static void Register(string faceName, byte[] fontBytes)
            {
                lock (Instance._fontBytes)
                {
                    if (!Instance._fontBytes.ContainsKey(faceName)) Instance._fontBytes[faceName] = fontBytes;
                }
                if (GlobalFontSettings.FontResolver != Instance) GlobalFontSettings.FontResolver = Instance;
            }

            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                lock (_fontBytes) return _fontBytes.ContainsKey(familyName) ? new FontResolverInfo(familyName) : null;
            }

            public byte[] GetFont(string faceName)
            {
                lock (_fontBytes) return _fontBytes.TryGetValue(faceName, out byte[] fontBytes) ? fontBytes : null;
            }
        }
    }
}
