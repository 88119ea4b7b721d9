/*
 * Serializable header name and value; CreateCustomHeaderList fills Id with a new GUID.
 */
using System;

namespace HttpMaster.Data;

[Serializable]
public class Header
{
    public string Id { get; set; }

    public string Name { get; set; }

    public string Value { get; set; }
}
