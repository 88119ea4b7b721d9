namespace HttpMaster.Global
{
    /// <summary>
    /// Describes a font file found on disk.
    /// </summary>
    public class InstalledFont
    {
        public string DisplayName { get; set; } //Human-readable name (e.g., "Open Sans Bold")
        public string FileName { get; set; } //e.g., "OpenSans-Bold.ttf"
        public string FullPath { get; set; } //Full path to the font file
        public bool IsTtc { get; set; } //true if .ttc (TrueType Collection)
    }
}
