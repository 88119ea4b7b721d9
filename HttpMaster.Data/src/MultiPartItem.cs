namespace HttpMaster.Data;

/// <summary>
/// One part of a multipart body; for a file part Value holds the full path and FileName its name.
/// </summary>
public class MultiPartItem
{
    public string Name { get; set; }

    public string Value { get; set; }

    public bool IsFile { get; set; }

    public string FileName { get; set; }

    public string ContentType { get; set; }
}
