/*
 * Exception carrying a project save state and old and new file paths alongside the exception that
 * caused it; all three values are fixed at construction.
 */
using System;

namespace HttpMaster.Global
{
    public class ProjectSaveException : Exception
    {
        /// <summary>
        /// The message is passed as an empty string, and originalException becomes InnerException.
        /// </summary>
        public ProjectSaveException(
            GlobalValues.ProjectSaveStateEnum projectSaveState,
            string oldFile,
            string newFile,
            Exception originalException) :
            base(String.Empty, originalException)
        {
            ProjectSaveState = projectSaveState;
            OldFile = oldFile;
            NewFile = newFile;
        }

        public GlobalValues.ProjectSaveStateEnum ProjectSaveState { get; private set; }
        public string OldFile { get; private set; }
        public string NewFile { get; private set; }
    }
}
