using System;
using System.Collections.Generic;
using System.Linq;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;

namespace HttpMaster.Windows
{
    /// <summary>
    /// The project behind the request window. It holds one request item, which each tab fills in
    /// turn before it is validated and executed, the parameters entered for this window only, and it
    /// builds the project that the tabs are saved as. As an execution manager it determines the
    /// manual parameters of the open project for the window.
    /// </summary>
    public class BasicRequestManager : BaseExecutionManager
    {
        private readonly List<string> _localParameterIds = new List<string>();

        public Project Project { get; set; }

        public string DefaultEncoding { private get; set; }

        public int DefaultTimeout { private get; set; }

        public bool SaveCompact { private get; set; }

        public void CreateNewDefaultProject()
        {
            Project = CreateProject();
        }

        public void SetProjectProperties(bool isNew)
        {
            new ProjectManager { CurrentProject = Project }.SetCommonProperties(DateTime.UtcNow.Ticks);
            Project.IsNew = isNew;
        }

        /// <summary>
        /// A new default item replaces the items of the project.
        /// </summary>
        public void CreateNewDefaultProjectItem()
        {
            var projectItemManager = new ProjectItemManager { CurrentProject = Project };
            projectItemManager.CreateNewProjectItem();
            projectItemManager.ProjectItem.Name = FormStrings.basicRequestExecutionTab;
            Project.ProjectItems = new List<ProjectItem> { projectItemManager.ProjectItem };
        }

        /// <summary>
        /// The tab's URL is the whole address, so the project's global URL and query string are not
        /// added to it.
        /// </summary>
        public void SetProjectItemProperties()
        {
            var projectItem = Project.ProjectItems[0];
            new ProjectItemManager { CurrentProject = Project, ProjectItem = projectItem }.SetCommonProperties(DateTime.UtcNow.Ticks, 1, true);
            projectItem.UrlOption = "absolute";
            projectItem.AppendGlobalQueryString = false;
        }

        /// <summary>
        /// The settings the request window has no field for (name, validation, actions, cookies,
        /// parameter encoding) are taken from the project item with the given id, when there is one.
        /// </summary>
        public void CopyProjectItemProperties(Project currentProject, string itemId)
        {
            var sourceItem = currentProject?.ProjectItems?.FirstOrDefault(x => string.Compare(x.Id, itemId, StringComparison.OrdinalIgnoreCase) == 0);
            if (sourceItem != null)
            {
                CopyItemSettings(sourceItem, Project.ProjectItems[0]);
            }
        }

        /// <summary>
        /// Parameter names written as "{name}" in the shown URL, body and headers are stored as
        /// "{id}", the form the execution reads.
        /// </summary>
        public void ReplaceParameterNamesWithIds(ProjectItem projectItem)
        {
            ReplaceParameterNamesWithIds(Project, projectItem);
        }

        /// <summary>
        /// Every local manual parameter (one entered for a name the project does not define) becomes
        /// a manual parameter of the project until the window closes.
        /// </summary>
        public void AddLocalParameters()
        {
            if (Project.ManualParameters == null)
            {
                return;
            }

            var projectManager = new ProjectManager { CurrentProject = Project };
            foreach (var localParameter in Project.ManualParameters.Where(x => x.IsLocal))
            {
                if (Project.DynamicParameters.Any(x => string.Compare(x.Id, localParameter.Id, StringComparison.OrdinalIgnoreCase) == 0))
                {
                    continue;
                }

                projectManager.AddDefaultParameter(localParameter.Id, localParameter.Name, localParameter.Value);
                _localParameterIds.Add(localParameter.Id);
            }
        }

        public void RemoveLocalParameters()
        {
            Project?.DynamicParameters.RemoveAll(x => _localParameterIds.Contains(x.Id, StringComparer.OrdinalIgnoreCase));
            _localParameterIds.Clear();
        }

        /// <summary>
        /// The password is kept encrypted, as in the project's own certificates.
        /// </summary>
        public Certificate AddCertificate(string name, string filename, string password)
        {
            var certificate = new Certificate
            {
                Id = GetNewItemId(),
                Name = name,
                Filename = filename,
                Password = string.IsNullOrWhiteSpace(password) ? string.Empty : EncryptionUtils.Encrypt(password)
            };
            Project.Certificates.Add(certificate);
            return certificate;
        }

        /// <summary>
        /// The project header as a header line, or an empty text when there is no such header.
        /// </summary>
        public string GetHeaderValue(string headerId)
        {
            var header = Project.Headers.FirstOrDefault(x => string.Compare(x.Id, headerId, StringComparison.OrdinalIgnoreCase) == 0);
            return header == null ? string.Empty : string.Format(GlobalValues.HeaderDisplayFormat, header.Name, header.Value);
        }

        /// <summary>
        /// Checks the request item a tab has filled in: it needs a URL and a method, and a file body
        /// needs its path.
        /// </summary>
        public ErrorData Validate()
        {
            var projectItem = Project.ProjectItems[0];
            if (string.IsNullOrWhiteSpace(projectItem.DisplayUrl))
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidData, FormStrings.projectItemUrl);
            }

            if (string.IsNullOrWhiteSpace(projectItem.Method))
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.InvalidData, FormStrings.projectItemMethod);
            }

            if (projectItem.BodySource == (byte)GlobalValues.RequestBodySource.File && string.IsNullOrWhiteSpace(projectItem.DisplayRequestBody))
            {
                return new ErrorData(GlobalValues.ErrorValuesEnum.FilePathEmpty);
            }

            return null;
        }

        /// <summary>
        /// A new project with one item for each tab's data. It takes the window's parameters,
        /// validations, chainings and connection settings, and the given certificates. Passwords,
        /// authentication and OAuth data go in only when secure data is to be saved.
        /// </summary>
        public Project PrepareProjectForSave(string projectName, string projectDescription, bool saveSecureData, List<Certificate> certificates, List<BasicRequestData> basicRequestDataList)
        {
            var newProject = CreateProject();
            new ProjectManager { CurrentProject = newProject }.SetCommonProperties(DateTime.UtcNow.Ticks);
            newProject.Name = projectName;
            newProject.Description = projectDescription;
            newProject.HttpProtocol = Project.HttpProtocol;
            newProject.ExactHttpProtocolVersion = Project.ExactHttpProtocolVersion;
            newProject.Timeout = Project.Timeout;
            newProject.AllowRedirect = Project.AllowRedirect;
            newProject.KeepAlive = Project.KeepAlive;
            newProject.AutomaticDecompression = Project.AutomaticDecompression;
            newProject.RequestEncoding = basicRequestDataList.Select(x => x.Encoding).FirstOrDefault(x => !string.IsNullOrEmpty(x)) ?? newProject.RequestEncoding;
            newProject.DynamicParameters.AddRange(Project.DynamicParameters.Select(x => (DynamicParameter)x.Clone()));
            newProject.Validations.AddRange(Project.Validations.Select(x => (Validation)x.Clone()));
            newProject.Chainings.AddRange(Project.Chainings.Select(x => (Chaining)x.Clone()));

            foreach (Certificate certificate in (certificates ?? new List<Certificate>()).Select(x => x.Clone()))
            {
                if (!saveSecureData)
                {
                    certificate.Password = string.Empty;
                }
                newProject.Certificates.Add(certificate);
            }

            if (saveSecureData)
            {
                newProject.UseAuthentication = Project.UseAuthentication;
                newProject.AuthenticationData = Project.AuthenticationData;
                newProject.AuthorizationDataEnabled = Project.AuthorizationDataEnabled;
                newProject.AuthorizationUrl = Project.AuthorizationUrl;
                newProject.AuthorizationRedirectUrl = Project.AuthorizationRedirectUrl;
                newProject.AuthorizationClientId = Project.AuthorizationClientId;
                newProject.AuthorizationClientSecret = Project.AuthorizationClientSecret;
                newProject.AuthorizationExchangeUrl = Project.AuthorizationExchangeUrl;
                newProject.AuthorizationScope = Project.AuthorizationScope;
                newProject.AuthorizationValidateState = Project.AuthorizationValidateState;
                newProject.AuthorizationUsePkce = Project.AuthorizationUsePkce;
                newProject.AuthorizationClientAuthenticationMethod = Project.AuthorizationClientAuthenticationMethod;
                newProject.ExecutionAuthenticationData = Project.ExecutionAuthenticationData;
                newProject.ExecutionOauthData = Project.ExecutionOauthData;
            }

            var currentTicks = DateTime.UtcNow.Ticks;
            var executionOrder = 0;
            foreach (var basicRequestData in basicRequestDataList)
            {
                var projectItemManager = new ProjectItemManager { CurrentProject = newProject };
                projectItemManager.CreateNewProjectItem();
                var projectItem = projectItemManager.ProjectItem;
                projectItemManager.SetCommonProperties(currentTicks, ++executionOrder, true);

                if (basicRequestData.CorrespodningProjectItem != null)
                {
                    CopyItemSettings(basicRequestData.CorrespodningProjectItem, projectItem);
                }

                if (!basicRequestData.RunBeforeAndAfterActions)
                {
                    projectItem.PreActions = null;
                    projectItem.PostActions = null;
                }

                projectItem.Name = basicRequestData.Name;
                projectItem.UrlOption = "absolute";
                projectItem.AppendGlobalQueryString = false;
                projectItem.DisplayUrl = basicRequestData.Url;
                projectItem.Method = basicRequestData.Method;
                projectItem.DisplayAdditionalHeaders = basicRequestData.Headers ?? string.Empty;
                projectItem.IncludeProjectHeaders = false;
                projectItem.IncludeProjectAuthentication = basicRequestData.IncludeAuthenticationData;
                projectItem.BodySource = basicRequestData.BodySource;
                projectItem.ContentType = basicRequestData.ContentType ?? string.Empty;
                projectItem.DisplayRequestBody = basicRequestData.Body ?? string.Empty;
                projectItem.UploadAsBase64 = basicRequestData.UploadAsBase64;
                projectItem.BodyViewer = basicRequestData.BodyViewer;
                projectItem.ItemCertificates = basicRequestData.Certificates?.ToList();
                ReplaceParameterNamesWithIds(newProject, projectItem);
                newProject.ProjectItems.Add(projectItem);
            }

            return newProject;
        }

        private Project CreateProject()
        {
            var projectManager = new ProjectManager
            {
                DefaultEncoding = DefaultEncoding,
                DefaultTimeout = DefaultTimeout,
                SaveCompact = SaveCompact
            };
            projectManager.CreateNewProject();
            return projectManager.CurrentProject;
        }

        private static void CopyItemSettings(ProjectItem sourceItem, ProjectItem targetItem)
        {
            var copiedItem = (ProjectItem)sourceItem.Clone();
            targetItem.Name = copiedItem.Name;
            targetItem.ValidationRule = copiedItem.ValidationRule;
            targetItem.ValidationType = copiedItem.ValidationType;
            targetItem.ValidationExecutionBehavior = copiedItem.ValidationExecutionBehavior;
            targetItem.PreActions = copiedItem.PreActions;
            targetItem.PostActions = copiedItem.PostActions;
            targetItem.IncludeReceivedCookies = copiedItem.IncludeReceivedCookies;
            targetItem.IncludedCookies = copiedItem.IncludedCookies;
            targetItem.AddedCookies = copiedItem.AddedCookies;
            targetItem.PercentEncodeParameters = copiedItem.PercentEncodeParameters;
        }

        private static void ReplaceParameterNamesWithIds(Project project, ProjectItem projectItem)
        {
            var dynamicDataManager = new DynamicDataManager { DynamicParameters = project.DynamicParameters };
            dynamicDataManager.CreateDynamicDataUnion(true, false);
            projectItem.Url = ReplaceNamesWithIds(dynamicDataManager, projectItem.DisplayUrl);
            projectItem.RequestBody = ReplaceNamesWithIds(dynamicDataManager, projectItem.DisplayRequestBody);
            projectItem.AdditionalHeaders = ReplaceNamesWithIds(dynamicDataManager, projectItem.DisplayAdditionalHeaders);
        }

        private static string ReplaceNamesWithIds(DynamicDataManager dynamicDataManager, string displayValue)
        {
            if (string.IsNullOrEmpty(displayValue))
            {
                return displayValue;
            }

            dynamicDataManager.InputPropertyValue = displayValue;
            dynamicDataManager.ReplaceNamesWithIds();
            return dynamicDataManager.OutputPropertyValue;
        }
    }
}
