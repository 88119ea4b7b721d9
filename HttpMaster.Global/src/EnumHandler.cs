namespace HttpMaster.Global
{
    /// <summary>
    /// Imported statically by the main window; the enumerations it uses all live in GlobalValues,
    /// so this class holds nothing.
    /// </summary>
    public static class EnumHandler
    {
    }
}
