using HttpMaster.Images;

namespace HttpMaster.Windows.Properties
{
    /// <summary>
    /// The images the older controls read by name, served from the Images part's icons.
    /// </summary>
    internal static class Resources
    {
        internal static Image info => Icons.GetImageFromResourceIcon("info");

        internal static Image DynamicParameterInfo => Icons.GetImageFromResourceIcon("dynamicDataInfo");
    }
}
