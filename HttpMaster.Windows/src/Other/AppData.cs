/*
 * Holds process-wide UI and session state in static properties: the open project, settings,
 * selected tabs and list items, splitter offsets, column widths, and the theme's shared brushes,
 * pen, images and string format. Nearly every property is nullable and starts null, so readers
 * must cope with a value that has not been set yet. ActionButtonSize (22) and RunExecutionActions
 * (true) are the only ones with an explicit starting value. Because the class is static, any write
 * is seen by every later reader, such as ThemeToolStripRenderer drawing separators with BorderPen.
 */
using System.Collections.Generic;
using System.Drawing;
using HttpMaster.Data;

namespace HttpMaster.Windows.Other;

internal static class AppData
{
    internal static Project? CurrentProject { get; set; }
    internal static Settings? ApplicationSettings { get; set; }
    internal static int? SelectedProjectTab { get; set; }
    internal static int? SelectedProjectItemTab { get; set; }
    internal static string? SelectedExecutionDataTab { get; set; }

    internal static int? ExecutionSplitterVerticalOffset { get; set; }
    internal static int? BasicRequestHorizontalSplitterDistance { get; set; }
    internal static int? BasicRequestVerticalSplitterDistance { get; set; }
    internal static int? SwaggerSplitterHorizontalOffset { get; set; }

    internal static string? LastSelectedParameter { get; set; }
    internal static string? LastSelectedValidation { get; set; }
    internal static string? LastSelectedChaining { get; set; }
    internal static string? LastSelectedExecutionGroup { get; set; }
    internal static string? LastSelectedDisplayGroup { get; set; }
    internal static string? LastSelectedCertificate { get; set; }
    internal static string? LastSelectedManualParameter { get; set; }
    /// <summary>
    /// Unlike the other selection properties this is a plain int, so it reads 0 rather than null
    /// before anything is stored.
    /// </summary>
    internal static int LastSelectedSettingGroup { get; set; }
    internal static string? SelectedPrettyViewFontSetting { get; set; }

    internal static float ScreenScaleFactor { get; set; }

    /// <summary>
    /// Width and height of the action tool strips beside text boxes (the action button's size).
    /// </summary>
    internal static int ActionButtonSize { get; set; } = 22;

    internal static byte SelectedTheme { get; set; }

    internal static SolidBrush? BackBrush { get; set; }
    internal static SolidBrush? ForeBrush { get; set; }
    internal static SolidBrush? BackBrush2 { get; set; }
    internal static SolidBrush? DisabledBrush { get; set; }
    internal static SolidBrush? InactiveForeBrush { get; set; }
    internal static SolidBrush? InactiveBackBrush { get; set; }
    /// <summary>
    /// Shared by every ThemeToolStripRenderer for its separator lines, so replacing it changes all
    /// separator drawing that follows.
    /// </summary>
    internal static Pen? BorderPen { get; set; }

    internal static Image? SortImageAscending { get; set; }
    internal static Image? SortImageDescending { get; set; }

    internal static StringFormat? CenteredStringFormat { get; set; }

    internal static List<int>? ExecutionListColumnWidths { get; set; }
    internal static List<int>? UrlBuilderParameterListColumnWidths { get; set; }
    internal static List<int>? ManualParameterListColumnWidths { get; set; }

    internal static int? SelectedPrePostTab { get; set; }
    internal static bool RunExecutionActions { get; set; } = true;

    internal static List<ManualParameter>? PlainBasicRequestManualParameters { get; set; }
}
