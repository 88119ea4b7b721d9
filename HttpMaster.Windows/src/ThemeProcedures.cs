/*
 * Maps the theme id in AppData.SelectedTheme to concrete colours and drawing objects. Each
 * Get…Color method tests for the dark theme first, then returns a system colour for the default
 * theme or a fixed RGB colour for the light theme. PrepareThemeData reads those colours once and
 * stores brushes, a pen, sort images and a centred string format in AppData. It must therefore run
 * after SelectedTheme is set, and again after a theme change, or the stored objects keep the old
 * colours. SetWindowTitleBar works on one form's window handle and acts only in the dark theme on
 * Windows NT platforms.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using HttpMaster.Global;
using HttpMaster.Texts;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Colours of the selected colour theme (AppData.SelectedTheme, taken from Settings.Theme at start).
    /// The default theme keeps the system colours; the light and dark themes paint the themed controls.
    /// </summary>
    internal static class ThemeProcedures
    {
        /// <summary>
        /// These ids are stored in AppData.SelectedTheme and offered as ThemeType.Id by GetThemes.
        /// Any other value behaves like DefaultTheme, because IsDefaultTheme only rules out the
        /// light and dark ids.
        /// </summary>
        internal const byte DefaultTheme = 0;
        internal const byte LightTheme = 1;
        internal const byte DarkTheme = 2;

        /// <summary>
        /// The themes to choose from, in the order they are offered.
        /// </summary>
        internal static List<ThemeType> GetThemes()
        {
            // A new list is built on each call, so a caller may change it without affecting later
            // calls.
            return new List<ThemeType>
            {
                new ThemeType { Id = DefaultTheme, Name = FormStrings.themeDefault },
                new ThemeType { Id = LightTheme, Name = FormStrings.themeLight },
                new ThemeType { Id = DarkTheme, Name = FormStrings.themeDark }
            };
        }

        /// <summary>
        /// Makes the brushes, pen, sort images and string format the themed controls paint with,
        /// from the colours of the selected theme.
        /// </summary>
        internal static void PrepareThemeData()
        {
            // Colours are read at call time, so controls painting with these AppData objects show
            // a theme change only after this method runs again.
            AppData.BackBrush = new SolidBrush(GetBackColor());
            AppData.BackBrush2 = new SolidBrush(GetBackColor2());
            AppData.ForeBrush = new SolidBrush(GetForeColor());
            AppData.DisabledBrush = new SolidBrush(GetDisabledColor());
            // The inactive fore brush uses the disabled colour, so both brushes paint the same
            // colour.
            AppData.InactiveForeBrush = new SolidBrush(GetDisabledColor());
            AppData.InactiveBackBrush = new SolidBrush(GetInactiveBackColor());
            AppData.BorderPen = new Pen(GetBorderColor());
            AppData.SortImageAscending = HttpMaster.Images.Icons.GetImageFromResourceIcon("sortAsc");
            AppData.SortImageDescending = HttpMaster.Images.Icons.GetImageFromResourceIcon("sortDesc");
            AppData.CenteredStringFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        }

        internal static bool IsDefaultTheme()
        {
            // This tests for "neither light nor dark" rather than for equality with DefaultTheme,
            // so an unknown id such as 7 falls back to the system colours.
            return AppData.SelectedTheme != LightTheme && AppData.SelectedTheme != DarkTheme;
        }

        internal static bool IsDarkTheme()
        {
            return AppData.SelectedTheme == DarkTheme;
        }

        internal static Color GetBackColor()
        {
            // Dark is tested first. For example, SelectedTheme 1 returns White here, while 0 or
            // any unknown id returns SystemColors.Control.
            if (IsDarkTheme())
                return Color.FromArgb(37, 37, 38);
            return IsDefaultTheme() ? SystemColors.Control : Color.White;
        }

        internal static Color GetBackColor2()
        {
            if (IsDarkTheme())
                return Color.FromArgb(51, 51, 55);
            return IsDefaultTheme() ? SystemColors.ControlLight : Color.FromArgb(240, 240, 240);
        }

        internal static Color GetForeColor()
        {
            if (IsDarkTheme())
                return Color.FromArgb(230, 230, 230);
            return IsDefaultTheme() ? SystemColors.ControlText : Color.FromArgb(30, 30, 30);
        }

        internal static Color GetBorderColor()
        {
            if (IsDarkTheme())
                return Color.FromArgb(85, 85, 90);
            return IsDefaultTheme() ? SystemColors.ControlDark : Color.FromArgb(180, 180, 180);
        }

        internal static Color GetDisabledColor()
        {
            if (IsDarkTheme())
                return Color.FromArgb(130, 130, 130);
            return IsDefaultTheme() ? SystemColors.GrayText : Color.FromArgb(140, 140, 140);
        }

        internal static Color GetHighLightColor()
        {
            if (IsDarkTheme())
                return Color.FromArgb(62, 62, 70);
            return IsDefaultTheme() ? SystemColors.Highlight : Color.FromArgb(204, 228, 247);
        }

        internal static Color GetInactiveBackColor()
        {
            if (IsDarkTheme())
                return Color.FromArgb(45, 45, 48);
            return IsDefaultTheme() ? SystemColors.InactiveBorder : Color.FromArgb(245, 245, 245);
        }

        internal static Color GetLinkColor()
        {
            if (IsDarkTheme())
                return Color.FromArgb(86, 156, 214);
            return IsDefaultTheme() ? SystemColors.HotTrack : Color.FromArgb(0, 102, 204);
        }

        internal static Color GetWarningColor()
        {
            if (IsDarkTheme())
                return Color.FromArgb(80, 70, 30);
            return IsDefaultTheme() ? SystemColors.Info : Color.FromArgb(255, 250, 210);
        }

        /// <summary>
        /// Gives the window a dark title bar in the dark theme. Only Windows draws the title bar this way.
        /// </summary>
        internal static void SetWindowTitleBar(Form form)
        {
            // The early return keeps the system title bar in the light and default themes. The
            // platform check keeps the dwmapi call from running on Unix platforms.
            if (!IsDarkTheme() || Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;

            try
            {
                // The attribute value is a 4-byte integer passed by reference together with its
                // size, and 1 turns it on. Reading form.Handle creates the window handle if it
                // does not exist yet. The returned HRESULT is ignored, so a refused attribute
                // leaves the title bar unchanged without any error.
                int useDarkMode = 1;
                DwmSetWindowAttribute(form.Handle, DwmUseImmersiveDarkMode, ref useDarkMode, sizeof(int));
            }
            catch (DllNotFoundException)
            {
                // Older Windows versions have no such window attribute; the title bar stays light.
            }
            catch (EntryPointNotFoundException)
            {
            }
        }

        private const int DwmUseImmersiveDarkMode = 20;

        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attribute, ref int attributeValue, int attributeSize);
    }
}
