/*
 * Reads, writes and deletes entries under the current user's registry hive; each method opens and
 * disposes its own key handle, so calls share no state.
 */
using Microsoft.Win32;

namespace HttpMaster.Global
{
    public static class RegistryUtils
    {
        public static string GetRegistryKey(string keyName, string valueName)
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(keyName))
            {
                // A missing key and a missing value both give an empty string, the same result as
                // a stored empty value.
                if (rk == null)
                {
                    return string.Empty;
                }

                object value = rk.GetValue(valueName);

                return value == null ? string.Empty : value.ToString();
            }
        }
        public static bool SetRegistryKey(string keyName, string valueName, string value)
        {
            // CreateSubKey opens the key for writing, creating it and any missing parent keys
            // first.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(keyName))
            {
                if (rk == null)
                {
                    return false;
                }

                rk.SetValue(valueName, value);

                return true;
            }
        }

        public static bool DeleteRegistryKey(string parentKey, string keyName)
        {
            // The parent is opened writable because deleting a subkey needs write access to its
            // parent.
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(parentKey, true))
            {
                if (rk == null)
                {
                    return false;
                }

                // DeleteSubKey throws if keyName does not exist or still has subkeys of its own.
                rk.DeleteSubKey(keyName);

                return true;
            }
        }

    }
}
