/*
 * One input element: name, type, a single value and a list of values, a URL-encode switch, and a
 * dynamic parameter name with its existing-parameter flag.
 */
using System.Collections.Generic;

namespace HttpMaster.Data;

public class InputElement
{
    public string ElementName { get; set; }

    public string ElementType { get; set; }

    public List<string> ElementValues { get; set; }

    public string ElementValue { get; set; }

    public bool UrlEncode { get; set; }

    public string DynamicParameterName { get; set; }

    public bool ExistingProjectParameterNameSpecified { get; set; }
}
