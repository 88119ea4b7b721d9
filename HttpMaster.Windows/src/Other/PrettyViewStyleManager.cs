/*
 * Turns the syntax-highlighting colors stored in application settings into Color properties for
 * XML, HTML, JSON and CSS views. PreparePrettyFormatStyles must run first: it fetches each
 * format's style through GetPrettyFormatStyle, which creates a default style and adds it to
 * AppData.ApplicationSettings.PrettyFormatStyles when none exists, then resolves each token type
 * through CreateTypeStyle. The settings list is therefore changed as a side effect of reading it.
 * A missing or unparseable stored color falls back to a built-in hex default.
 */
using System.Drawing;
using HttpMaster.Data;

namespace HttpMaster.Windows.Other
{
    internal class PrettyViewStyleManager
    {
        /// <summary>
        /// Every Color property holds Color.Empty until PreparePrettyFormatStyles assigns it, and
        /// keeps that value after a settings change until the method is called again.
        /// </summary>
        public Color XmlCommentColor { get; set; }
        public Color XmlCdataColor { get; set; }
        public Color XmlAttributeColor { get; set; }
        public Color XmlStringColor { get; set; }
        public Color XmlTagColor { get; set; }

        public Color HtmlCommentColor { get; set; }
        public Color HtmlCdataColor { get; set; }
        public Color HtmlAttributeColor { get; set; }
        public Color HtmlStringColor { get; set; }
        public Color HtmlTagColor { get; set; }

        public Color JsonCommentColor { get; set; }
        public Color JsonPropertyNameColor { get; set; }
        public Color JsonStringColor { get; set; }
        public Color JsonNumberColor { get; set; }
        public Color JsonUriColor { get; set; }
        public Color JsonOperatorColor { get; set; }

        public Color CssCommentColor { get; set; }
        public Color CssAttributeColor { get; set; }
        public Color CssStringColor { get; set; }
        public Color CssIdentifierColor { get; set; }
        public Color CssIdColor { get; set; }
        public Color CssClassColor { get; set; }
        public Color CssTagColor { get; set; }
        public Color CssOperatorColor { get; set; }

        public void PreparePrettyFormatStyles()
        {
            // Creating an empty list here lets GetPrettyFormatStyle dereference the list with the
            // null-forgiving operator.
            if (AppData.ApplicationSettings.PrettyFormatStyles == null)
            {
                AppData.ApplicationSettings.PrettyFormatStyles = [];
            }

            // Each format lookup may add a new default entry to the settings list before its
            // colors are read.
            var xmlStyle = GetPrettyFormatStyle("xml");

            XmlCommentColor = CreateTypeStyle(xmlStyle, "comment", "#008000");
            XmlCdataColor = CreateTypeStyle(xmlStyle, "cdata", "#808080");
            XmlAttributeColor = CreateTypeStyle(xmlStyle, "attribute", "#FF0000");
            XmlStringColor = CreateTypeStyle(xmlStyle, "string", "#0080C0");
            XmlTagColor = CreateTypeStyle(xmlStyle, "tag", "#FF8000");

            var htmlStyle = GetPrettyFormatStyle("html");

            HtmlCommentColor = CreateTypeStyle(htmlStyle, "comment", "#008000");
            HtmlCdataColor = CreateTypeStyle(htmlStyle, "cdata", "#808080");
            HtmlAttributeColor = CreateTypeStyle(htmlStyle, "attribute", "#FF0000");
            HtmlStringColor = CreateTypeStyle(htmlStyle, "string", "#0080C0");
            HtmlTagColor = CreateTypeStyle(htmlStyle, "tag", "#FF8000");

            var jsonStyle = GetPrettyFormatStyle("json");

            JsonCommentColor = CreateTypeStyle(jsonStyle, "comment", "#008000");
            JsonPropertyNameColor = CreateTypeStyle(jsonStyle, "property", "#FF8000");
            JsonStringColor = CreateTypeStyle(jsonStyle, "string", "#0080C0");
            JsonNumberColor = CreateTypeStyle(jsonStyle, "number", "#FF0000");
            JsonUriColor = CreateTypeStyle(jsonStyle, "uri", "#008080");
            JsonOperatorColor = CreateTypeStyle(jsonStyle, "operator", "#B886BB");

            var cssStyle = GetPrettyFormatStyle("css");

            CssCommentColor = CreateTypeStyle(cssStyle, "comment", "#008000");
            CssAttributeColor = CreateTypeStyle(cssStyle, "attribute", "#FF00FF");
            CssStringColor = CreateTypeStyle(cssStyle, "string", "#0080C0");
            CssIdentifierColor = CreateTypeStyle(cssStyle, "identifier", "#FF8000");
            CssIdColor = CreateTypeStyle(cssStyle, "id", "#008080");
            CssClassColor = CreateTypeStyle(cssStyle, "class", "#FF0000");
            CssTagColor = CreateTypeStyle(cssStyle, "tag", "#800000");
            CssOperatorColor = CreateTypeStyle(cssStyle, "operator", "#B886BB");
        }

        /// <summary>
        /// Finds the style whose Format matches case-insensitively, taking the first one when there
        /// are duplicates. When none matches, it builds one with the default items for xml, html,
        /// json or css. Any other name gets an empty item list, so every CreateTypeStyle call on
        /// that style falls back to its default color.
        /// </summary>
        private PrettyFormatStyle GetPrettyFormatStyle(string prettyFormat)
        {
            var prettyFormatStyle = AppData.ApplicationSettings.PrettyFormatStyles!.FirstOrDefault(f => f.Format.Equals(prettyFormat, StringComparison.OrdinalIgnoreCase));

            if (prettyFormatStyle == null)
            {
                prettyFormatStyle = new()
                {
                    Format = prettyFormat,
                    PrettyFormatStyleItems = []
                };

                if (prettyFormat.Equals("xml", StringComparison.OrdinalIgnoreCase))
                {
                    prettyFormatStyle.PrettyFormatStyleItems!.AddRange(CreateDefaultXmlStyles());
                }

                if (prettyFormat.Equals("html", StringComparison.OrdinalIgnoreCase))
                {
                    prettyFormatStyle.PrettyFormatStyleItems!.AddRange(CreateDefaultHtmlStyles());
                }

                if (prettyFormat.Equals("json", StringComparison.OrdinalIgnoreCase))
                {
                    prettyFormatStyle.PrettyFormatStyleItems!.AddRange(CreateDefaultJsonStyles());
                }

                if (prettyFormat.Equals("css", StringComparison.OrdinalIgnoreCase))
                {
                    prettyFormatStyle.PrettyFormatStyleItems!.AddRange(CreateDefaultCssStyles());
                }

                // The new style goes into the shared settings list, so the next lookup for the
                // same format finds it instead of creating another.
                AppData.ApplicationSettings.PrettyFormatStyles.Add(prettyFormatStyle);
            }

            return prettyFormatStyle;
        }

        /// <summary>
        /// These hex values match the fallbacks passed in PreparePrettyFormatStyles, so a new
        /// default style and a missing item give the same color; change both together.
        /// </summary>
        private List<PrettyFormatStyleItem> CreateDefaultXmlStyles()
        {
            return new List<PrettyFormatStyleItem>
            {
                new() { Color = "#008000", Type = "comment" },
                new() { Color = "#808080", Type = "cdata" },
                new() { Color = "#FF0000", Type = "attribute" },
                new() { Color = "#0080C0", Type = "string" },
                new() { Color = "#FF8000", Type = "tag" }
            };
        }

        private List<PrettyFormatStyleItem> CreateDefaultHtmlStyles()
        {
            return new List<PrettyFormatStyleItem>
            {
                new() { Color = "#008000", Type = "comment" },
                new() { Color = "#808080", Type = "cdata" },
                new() { Color = "#FF0000", Type = "attribute" },
                new() { Color = "#0080C0", Type = "string" },
                new() { Color = "#FF8000", Type = "tag" }
            };
        }

        private List<PrettyFormatStyleItem> CreateDefaultJsonStyles()
        {
            return new List<PrettyFormatStyleItem>
            {
                new() { Color = "#008000", Type = "comment" },
                new() { Color = "#FF8000", Type = "property" },
                new() { Color = "#0080C0", Type = "string" },
                new() { Color = "#FF0000", Type = "number" },
                new() { Color = "#008080", Type = "uri" },
                new() { Color = "#B886BB", Type = "operator" }
            };
        }

        private List<PrettyFormatStyleItem> CreateDefaultCssStyles()
        {
            return new List<PrettyFormatStyleItem>
            {
                new() { Color = "#008000", Type = "comment" },
                new() { Color = "#FF00FF", Type = "attribute" },
                new() { Color = "#0080C0", Type = "string" },
                new() { Color = "#FF8000", Type = "identifier" },
                new() { Color = "#008080", Type = "id" },
                new() { Color = "#FF0000", Type = "class" },
                new() { Color = "#800000", Type = "tag" },
                new() { Color = "#B886BB", Type = "operator" }
            };
        }

        /// <summary>
        /// Returns the color for one token type. The first item whose Type matches
        /// case-insensitively supplies the color text, unless that text is null, empty or
        /// whitespace. For example, a JSON item with Type "NUMBER" and Color "#123456" wins over
        /// the default "#FF0000", while Color "  " yields the default.
        /// </summary>
        private Color CreateTypeStyle(PrettyFormatStyle prettyFormatStyle, string type, string defaultColor)
        {
            var itemStyle = prettyFormatStyle.PrettyFormatStyleItems!.FirstOrDefault(f => f.Type.Equals(type, StringComparison.OrdinalIgnoreCase));

            var color = defaultColor;

            if (itemStyle != null && !string.IsNullOrWhiteSpace(itemStyle.Color))
            {
                color = itemStyle.Color;
            }

            try
            {
                // If ColorTranslator.FromHtml throws on the stored text, for example malformed
                // hex, the catch parses the built-in default instead, which every call here passes
                // as valid "#RRGGBB".
                return ColorTranslator.FromHtml(color);
            }
            catch (Exception)
            {
                return ColorTranslator.FromHtml(defaultColor);
            }
        }
    }
}
