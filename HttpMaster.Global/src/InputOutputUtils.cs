using System;
using System.IO;

namespace HttpMaster.Global
{
    public static class InputOutputUtils
    {
        /// <summary>
        /// A blank or whitespace-only folder falls back to an HttpMaster folder under the user's
        /// temp path.
        /// </summary>
        public static string GetParentExecutionFolder(string userDefinedFolder)
        {
            return !String.IsNullOrWhiteSpace(userDefinedFolder)
                       ? userDefinedFolder
                       : Path.Combine(GetUserTempFolder(), "HttpMaster");
        }

        public static string GetUserWorkingFolder()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        }

        /// <summary>
        /// Only null or empty counts as unset here, so a whitespace-only folder is returned as
        /// given.
        /// </summary>
        public static string GetOpenDialogFolder(string lastFolder)
        {
            return String.IsNullOrEmpty(lastFolder)
                       ? GetUserApplicationFolder()
                       : lastFolder;
        }

        public static string GetApplicationWorkFolder()
        {
            return Path.Combine(GetUserApplicationFolder(), "HttpMaster");
        }

        /// <summary>
        /// Same fallback rule as the execution folder, but nested one level deeper in hm_web_view.
        /// </summary>
        public static string GetWebView2WorkingFolder(string userDefinedFolder)
        {
            return !String.IsNullOrWhiteSpace(userDefinedFolder)
                       ? userDefinedFolder
                       : Path.Combine(GetUserTempFolder(), "HttpMaster", "hm_web_view");
        }

        /// <summary>
        /// Returns the path of an existing file, trying it as given first and then relative to
        /// basePath; String.Empty means neither exists.
        /// </summary>
        public static string CreateFullFilePath(string basePath, string specifiedPath)
        {
            try
            {
                //First check if the source path is an absolute path
                //If it is, then we simply return it.
                if (File.Exists(specifiedPath))
                {
                    return specifiedPath;
                }

                // Path.Combine returns specifiedPath unchanged when it is rooted, so only relative
                // paths actually resolve against basePath.
                string fullPath = Path.GetFullPath(Path.Combine(basePath, specifiedPath));

                //Now check if the path is a relative path
                if (File.Exists(fullPath))
                {
                    return fullPath;
                }

                //At the end if nothing is valid, then return a blank value.
                return String.Empty;
            }
            catch (ArgumentException)
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Directory version of CreateFullFilePath, but without the catch, so invalid path input
        /// throws to the caller.
        /// </summary>
        public static string CreateFullDirectoryPath(string basePath, string specifiedPath)
        {
            //First check if the source path is an absolute path
            //If it is, then we simply return it.
            if (Directory.Exists(specifiedPath))
                return specifiedPath;


            string fullPath = Path.GetFullPath(Path.Combine(basePath, specifiedPath));

            //Now check if the path is a relative path
            if (Directory.Exists(fullPath))
            {
                return fullPath;
            }

            //At the end if nothing is valid, then return a blank value.
            return String.Empty;
        }

        public static string GetApplicationFolder()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        }

        public static string GetFontFolder()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
        }

        /// <summary>
        /// Resolves to the same folder as GetApplicationFolder.
        /// </summary>
        private static string GetUserApplicationFolder()
        {
            return GetApplicationFolder();
        }

        private static string GetUserTempFolder()
        {
            return Path.GetTempPath();
        }

        private static string GetStatupFolder()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
