/*
 * Holds process-wide UI state in static properties shared by the forms: the loaded settings,
 * remembered tab and splitter positions, the last selected parameter, validation, chaining and
 * settings group, and the action button size.
 */
using HttpMaster.Data;

namespace HttpMaster.Windows
{
    #region Application Data
    internal static class AppData
    {
        #region Properties
        internal static Settings ApplicationSettings { get; set; }
        internal static int? SelectedProjectTab { get; set; }
        internal static int? SelectedProjectItemTab { get; set; }
        internal static int? SelectedExecutionDataTab { get; set; }
        internal static int? ExecutionSplitterVerticalOffset { get; set; }
        internal static int? BasicRequestSplitterVerticalOffset { get; set; }
        internal static string LastSelectedParameter { get; set; }
        internal static string LastSelectedValidation { get; set; }
        internal static string LastSelectedChaining { get; set; }
        internal static int LastSelectedSettingGroup { get; set; }
        /// <summary>
        /// Read by AppActionToolStrip when constructing the strip and building its button, so it
        /// must be set before those run.
        /// </summary>
        internal static int ActionButtonSize { get; set; }
        #endregion
    }
    #endregion
}
