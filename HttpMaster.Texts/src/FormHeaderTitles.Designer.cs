namespace HttpMaster.Texts {
    using System;
    
    
    /// <summary>
    ///   Uma classe de recurso fortemente tipada para localizar cadeias de caracteres, etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um membro, edite o arquivo .ResX e execute novamente o ResGen
    // com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FormHeaderTitles {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormHeaderTitles() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("HttpMaster.Texts.FormHeaderTitles", typeof(FormHeaderTitles).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipada.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a About HTTP Master.
        /// </summary>
        public static string AboutForm {
            get {
                return ResourceManager.GetString("AboutForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Add Certificate.
        /// </summary>
        public static string AddCertificateForm {
            get {
                return ResourceManager.GetString("AddCertificateForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Add Global URL Data.
        /// </summary>
        public static string AddGlobalUrlDataForm {
            get {
                return ResourceManager.GetString("AddGlobalUrlDataForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Add Items.
        /// </summary>
        public static string AddItemsForm {
            get {
                return ResourceManager.GetString("AddItemsForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Authentication.
        /// </summary>
        public static string AuthenticationForm {
            get {
                return ResourceManager.GetString("AuthenticationForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Authorization Code.
        /// </summary>
        public static string AuthorizationCodeForm {
            get {
                return ResourceManager.GetString("AuthorizationCodeForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a OAuth Parameters.
        /// </summary>
        public static string AuthorizationCodeSetForm {
            get {
                return ResourceManager.GetString("AuthorizationCodeSetForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a HTTP Request.
        /// </summary>
        public static string BasicRequestForm {
            get {
                return ResourceManager.GetString("BasicRequestForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a HTTP Request.
        /// </summary>
        public static string BasicRequestFormIndirect {
            get {
                return ResourceManager.GetString("BasicRequestFormIndirect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Change Execution Count.
        /// </summary>
        public static string ChangeExecutionCountForm {
            get {
                return ResourceManager.GetString("ChangeExecutionCountForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Change Execution Order.
        /// </summary>
        public static string ChangeExecutionOrderForm {
            get {
                return ResourceManager.GetString("ChangeExecutionOrderForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Change Execution Time Options.
        /// </summary>
        public static string ChangeExecutionTimeOptionsForm {
            get {
                return ResourceManager.GetString("ChangeExecutionTimeOptionsForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Change Execution Timeout.
        /// </summary>
        public static string ChangeExecutionTimeoutForm {
            get {
                return ResourceManager.GetString("ChangeExecutionTimeoutForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Command Line Wizard.
        /// </summary>
        public static string CommandLineWizardForm {
            get {
                return ResourceManager.GetString("CommandLineWizardForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Color Theme.
        /// </summary>
        public static string ColorThemeForm {
            get {
                return ResourceManager.GetString("ColorThemeForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Internal Executions Comparison.
        /// </summary>
        public static string CompareExecutionsForm {
            get {
                return ResourceManager.GetString("CompareExecutionsForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Create Display Group.
        /// </summary>
        public static string CreateDisplayGroupForm {
            get {
                return ResourceManager.GetString("CreateDisplayGroupForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Create Execution Group.
        /// </summary>
        public static string CreateExecutionGroupForm {
            get {
                return ResourceManager.GetString("CreateExecutionGroupForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a cURL Request.
        /// </summary>
        public static string CurlForm {
            get {
                return ResourceManager.GetString("CurlForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Dynamic Data Usage.
        /// </summary>
        public static string DynamicDataUsageForm {
            get {
                return ResourceManager.GetString("DynamicDataUsageForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Information.
        /// </summary>
        public static string ErrorForm {
            get {
                return ResourceManager.GetString("ErrorForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a HTTP Execution.
        /// </summary>
        public static string ExecutionForm {
            get {
                return ResourceManager.GetString("ExecutionForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a HTTP Execution.
        /// </summary>
        public static string ExecutionFormStoredFile {
            get {
                return ResourceManager.GetString("ExecutionFormStoredFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Execution Groups Membership.
        /// </summary>
        public static string ExecutionGroupMembership {
            get {
                return ResourceManager.GetString("ExecutionGroupMembership", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Export.
        /// </summary>
        public static string ExportForm {
            get {
                return ResourceManager.GetString("ExportForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Group Membership.
        /// </summary>
        public static string GroupMembershipForm {
            get {
                return ResourceManager.GetString("GroupMembershipForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Import Swagger / OpenAPI.
        /// </summary>
        public static string ImportSwaggerForm {
            get {
                return ResourceManager.GetString("ImportSwaggerForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Import Swagger / OpenAPI.
        /// </summary>
        public static string ImportSwaggerFormBasic {
            get {
                return ResourceManager.GetString("ImportSwaggerFormBasic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Updating Swagger / OpenAPI.
        /// </summary>
        public static string ImportSwaggerFormUpdate {
            get {
                return ResourceManager.GetString("ImportSwaggerFormUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Manage Display Group Items.
        /// </summary>
        public static string ManageDisplayGroupItemsForm {
            get {
                return ResourceManager.GetString("ManageDisplayGroupItemsForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Manage Display Groups.
        /// </summary>
        public static string ManageDisplayGroupsForm {
            get {
                return ResourceManager.GetString("ManageDisplayGroupsForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Manage Execution Groups.
        /// </summary>
        public static string ManageExecutionGroupsForm {
            get {
                return ResourceManager.GetString("ManageExecutionGroupsForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Change Execution Order.
        /// </summary>
        public static string ManageExecutionOrderForm {
            get {
                return ResourceManager.GetString("ManageExecutionOrderForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Manage Text File Data.
        /// </summary>
        public static string ManageListDataForm {
            get {
                return ResourceManager.GetString("ManageListDataForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Manage List Values.
        /// </summary>
        public static string ManageListForm {
            get {
                return ResourceManager.GetString("ManageListForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Manage Recent Items.
        /// </summary>
        public static string ManageRecentItemsForm {
            get {
                return ResourceManager.GetString("ManageRecentItemsForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Manual Project Data.
        /// </summary>
        public static string ManualProjectDataForm {
            get {
                return ResourceManager.GetString("ManualProjectDataForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Project.
        /// </summary>
        public static string ProjectForm {
            get {
                return ResourceManager.GetString("ProjectForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Project Wizard.
        /// </summary>
        public static string ProjectWizardForm {
            get {
                return ResourceManager.GetString("ProjectWizardForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Rename.
        /// </summary>
        public static string RenameForm {
            get {
                return ResourceManager.GetString("RenameForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Build Request.
        /// </summary>
        public static string RequestBuildForm {
            get {
                return ResourceManager.GetString("RequestBuildForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Save As Execution.
        /// </summary>
        public static string SaveBasicAsExecutionForm {
            get {
                return ResourceManager.GetString("SaveBasicAsExecutionForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Save As Project.
        /// </summary>
        public static string SaveBasicAsProjectForm {
            get {
                return ResourceManager.GetString("SaveBasicAsProjectForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Save Project As.
        /// </summary>
        public static string SaveProjectAsForm {
            get {
                return ResourceManager.GetString("SaveProjectAsForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Settings.
        /// </summary>
        public static string SettingsForm {
            get {
                return ResourceManager.GetString("SettingsForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Check For Updates.
        /// </summary>
        public static string UpdatesForm {
            get {
                return ResourceManager.GetString("UpdatesForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a URLs Builder.
        /// </summary>
        public static string UrlBuildForm {
            get {
                return ResourceManager.GetString("UrlBuildForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a URL to Request.
        /// </summary>
        public static string UrlForm {
            get {
                return ResourceManager.GetString("UrlForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Usage Info.
        /// </summary>
        public static string UsageInfoForm {
            get {
                return ResourceManager.GetString("UsageInfoForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Welcome To HTTP Master.
        /// </summary>
        public static string WelcomeForm {
            get {
                return ResourceManager.GetString("WelcomeForm", resourceCulture);
            }
        }
    }
}
