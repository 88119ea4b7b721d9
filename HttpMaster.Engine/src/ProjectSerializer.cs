using System;
using System.IO;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Texts;

namespace HttpMaster.Engine
{
    /// <summary>
    /// This class is used to validate, deserialize and serialize an HttpMaster project data.
    /// </summary>
    public class ProjectSerializer
    {
        /// <summary>
        /// The project being saved; on load it is replaced only after every validation check
        /// passes.
        /// </summary>
        public Project CurrentProject { get; set; }

        /// <summary>
        /// Returns an empty string if the project has been saved correctly, otherwise it returns a string containing the error message.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="saveAs"></param>
        /// <returns></returns>
        public string SerializeProject(string fileName, bool saveAs)
        {
            // Kept so a failed "save as" can restore the original id rather than leave the project
            // with an id that was never written to disk.
            var oldId = CurrentProject.Id;
            if (saveAs)
            {
                // A "save as" gets a fresh id so the copy on disk does not share an id with the
                // file it came from.
                CurrentProject.Id = Guid.NewGuid().ToString();
            }
            var indexer = new ProjectManager { CurrentProject = CurrentProject };
            try
            {
                indexer.SerializeProject(fileName);
            }
            catch (ProjectSaveException ex)
            {
                // Only a "save as" changed the id, so only then is it rolled back; a plain save
                // leaves the id as it was.
                if (saveAs)
                {
                    CurrentProject.Id = oldId;
                }
                // The inner exception carries the real cause; with none, an empty string goes into
                // the formatted message.
                var exceptionMessage = ex.InnerException == null ? string.Empty : ex.InnerException.Message;

                string returnvalue;
                // The save state tells how far the save got, so the message can name the backup or
                // renamed file the user may need to recover.
                switch (ex.ProjectSaveState)
                {
                    case GlobalValues.ProjectSaveStateEnum.Started:
                        returnvalue = string.Format(Messages.projectSaveErrorStart, exceptionMessage);
                        break;
                    case GlobalValues.ProjectSaveStateEnum.BackupCreated:
                        returnvalue = string.Format(Messages.projectSaveErrorSavedToNewFile, ex.NewFile, exceptionMessage);
                        break;
                    case GlobalValues.ProjectSaveStateEnum.OldFileRenamed:
                        returnvalue = string.Format(Messages.projectSaveErrorOldFileMoved, ex.OldFile, ex.NewFile, exceptionMessage);
                        break;
                    default:
                        // An unknown save state is not turned into a message; the inner exception,
                        // or a generic start error, is thrown to the caller instead.
                        throw ex.InnerException ?? new Exception(string.Format(Messages.projectSaveErrorStart, string.Empty));
                }
                return returnvalue;
            }
            return string.Empty;
        }

        /// <summary>
        /// This function tries to deserialize and validate the specifed project file.
        /// <para></para> If the function checks pass, it will assign the processed file to the 'CurrentProject' property of this object.
        /// <para></para> If the checks don't pass the 'CurrentProject' property will not be modified and a string containing the validation error will be returned.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>Returns a string containing the validation error if the checks didn't pass, an empty string otherwise</returns>
        public string DeserializeProject(string fileName, Stream fileStream)
        {
            var indexer = new ProjectManager();
            try
            {
                // A blank file name means the project comes from the stream, for example when no
                // file path exists.
                if (string.IsNullOrWhiteSpace(fileName))
                {
                    indexer.DeserializeProject(fileStream);
                }
                else
                {
                    indexer.DeserializeProject(fileName);
                }
                // A full validation runs before anything is assigned, so a bad file never replaces
                // the loaded project.
                var errors = indexer.Validate(GlobalValues.ProjectValidationEnum.Full);
                if (errors != null)
                {
                    // A file marked too old gets its own message naming the file; every other
                    // project error maps to one generic message.
                    if (errors.ErrorValue == GlobalValues.ErrorValuesEnum.ProjectFileIsTooOld)
                    {
                        return string.Format(Messages.newFileOldApplication, fileName);
                    }
                    return Messages.projectFileErrors;
                }
                var projectItemManager = new ProjectItemManager();
                // Each project item is validated against the newly read project, not against the
                // one currently loaded.
                foreach (ProjectItem pItem in indexer.CurrentProject.ProjectItems)
                {
                    projectItemManager.ProjectItem = pItem;
                    projectItemManager.CurrentProject = indexer.CurrentProject;
                    errors = projectItemManager.Validate(GlobalValues.ProjectValidationEnum.Full);
                    if (errors != null)
                    {
                        return Messages.projectFileErrors;
                    }
                }
                // The execution authentication and OAuth data are built from the loaded project
                // before it is published, so callers never see it without them.
                indexer.CurrentProject.ExecutionAuthenticationData = DataProcedures.CreateExecutionAuthenticationFromProjectData(indexer.CurrentProject);
                indexer.CurrentProject.ExecutionOauthData = DataProcedures.CreateExecutionOauthFromProjectData(indexer.CurrentProject);
                // Assigned last: on any earlier return or exception the current project stays
                // unchanged.
                CurrentProject = indexer.CurrentProject;
                return string.Empty;
            }
            catch (Exception)
            {
                return Messages.projectFileInvalid;
            }
        }
    }
}
