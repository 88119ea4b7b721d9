using System;
using System.Collections.Generic;

namespace HttpMaster.Data;

/// <summary>
/// A named check on a response. Inherits Id, Name and deep cloning from DynamicData. The sizes are
/// stored invariant; the Display members hold them as the user sees them.
/// </summary>
[Serializable]
public class Validation : DynamicData
{
    public string Type { get; set; }

    public int Form { get; set; }

    public string TextValue { get; set; }

    public bool MatchCase { get; set; }

    public bool MultiValue { get; set; }

    public bool ValidateAsRegex { get; set; }

    public List<int> HttpErrorCodes { get; set; } = new();

    public string HttpErrorCodesDisplay { get; set; }

    public string MinimumSize { get; set; }

    public string MaximumSize { get; set; }

    public string MinimumSizeDisplay { get; set; }

    public string MaximumSizeDisplay { get; set; }

    public string ListItemName { get; set; }

    public string NsPrefix { get; set; }

    public string NsUri { get; set; }
}
