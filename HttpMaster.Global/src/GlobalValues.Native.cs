/*
 * Wraps three Windows calls for the controls. SendMessage goes straight to user32.
 * LockWindowUpdate and SetWindowTheme check the platform first and return false or 0 on other
 * systems, without calling the native entry point.
 */
using System;
using System.Runtime.InteropServices;

namespace HttpMaster.Global
{
    /// <summary>
    /// Windows calls used by the controls. uxtheme is only there on Windows, so SetWindowTheme
    /// calls it only there.
    /// </summary>
    public static partial class GlobalValues
    {
        /// <summary>
        /// These are the vertical scroll message and its one-line up and down codes, sent as msg
        /// and wParam through SendMessage.
        /// </summary>
        public const int WM_VSCROLL = 0x115;
        public const int SB_LINEUP = 0;
        public const int SB_LINEDOWN = 1;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, nint wParam, nint lParam);

        public static bool LockWindowUpdate(nint hWndLock)
        {
            return IsWindows && NativeLockWindowUpdate(hWndLock);
        }

        public static int SetWindowTheme(IntPtr hWnd, string subAppName, string subIdList)
        {
            return IsWindows ? NativeSetWindowTheme(hWnd, subAppName, subIdList) : 0;
        }

        /// <summary>
        /// Win32NT is what every current Windows reports; other systems report another value.
        /// </summary>
        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        private static extern bool NativeLockWindowUpdate(IntPtr hWndLock);

        [DllImport("uxtheme.dll", EntryPoint = "SetWindowTheme", CharSet = CharSet.Unicode)]
        private static extern int NativeSetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);
    }
}
