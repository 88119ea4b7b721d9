/*
 * A format name with a list of entries, each PrettyFormatStyleItem pairing one type string with
 * one color string.
 */
using System.Collections.Generic;

namespace HttpMaster.Data;

public class PrettyFormatStyle
{
    public string Format { get; set; }

    public List<PrettyFormatStyleItem> PrettyFormatStyleItems { get; set; }
}

public class PrettyFormatStyleItem
{
    public string Type { get; set; }

    public string Color { get; set; }
}
