namespace HttpMaster.Data;

/// <summary>
/// Saved position and size of one window, found by its form name.
/// </summary>
public class FormData
{
    public string FormName { get; set; }

    public int Left { get; set; }

    public int Top { get; set; }

    public int Width { get; set; }

    public int Height { get; set; }

    public bool Maximized { get; set; }
}
