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
    public class CommandLineStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CommandLineStrings() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("HttpMaster.Texts.CommandLineStrings", typeof(CommandLineStrings).Assembly);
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
        ///   Localiza uma cadeia de caracteres localizada semelhante a Copyright.
        /// </summary>
        public static string copyright {
            get {
                return ResourceManager.GetString("copyright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Error: {0}.
        /// </summary>
        public static string error {
            get {
                return ResourceManager.GetString("error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a
        ///Execution completed: {0} passed, {1} failed..
        /// </summary>
        public static string executionCompleted {
            get {
                return ResourceManager.GetString("executionCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a HTTP Master execution file.
        /// </summary>
        public static string executionFile {
            get {
                return ResourceManager.GetString("executionFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Environment folder could not be created..
        /// </summary>
        public static string executionFolderCreateFailedError {
            get {
                return ResourceManager.GetString("executionFolderCreateFailedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Executed {0} times: {1} passed, {2} failed..
        /// </summary>
        public static string executionProgress {
            get {
                return ResourceManager.GetString("executionProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Executing {0} ({1} times)..
        /// </summary>
        public static string executionStart {
            get {
                return ResourceManager.GetString("executionStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Usage:
        ///
        ///HttpMaster.Command.exe execute:&lt;project file (.hmpr)&gt; [parameter:value ...]
        ///
        ///Parameters:
        ///  execute:&lt;file&gt;                 HTTP Master project file to run (required)
        ///  group:&lt;name&gt;                   execution group to run instead of all command line items
        ///  output:&lt;file&gt;                  execution file (.hmex) that keeps the execution data
        ///  plain:true|false               do not keep the execution data
        ///  overwrite_output:true|false    replace an existing execution file
        ///  username:&lt;name&gt; password:&lt;password&gt; domain:&lt;domain&gt;
        ///                                 credentials sent with the requests
        ///  proxy:&lt;address&gt; proxy_username:&lt;name&gt; proxy_password:&lt;password&gt; proxy_domain:&lt;domain&gt;
        ///                                 proxy and its credentials
        ///  encrypted_passwords:true|false the passwords are given encrypted
        ///  logging:true|false             write a log file of the execution
        ///  result_file:&lt;file&gt;             result file of the execution
        ///  result_format:json|xml         format of the result file (json when not given)
        ///  overwrite_result:true|false    replace an existing result file
        ///  report_file:&lt;file&gt;             PDF report of the execution
        ///  report_form:basic|complete     form of the report (complete when not given)
        ///  report_title:&lt;text&gt;            title of the report
        ///  overwrite_report:true|false    replace an existing report file
        ///  add_page_footer:true|false     page numbers in the report (true when not given)
        ///  add_item_bookmarks:true|false  bookmarks for the items (true when not given)
        ///  add_execution_bookmarks:true|false
        ///                                 bookmarks for the executions (true when not given)
        ///  help                           show this text
        ///
        ///Example:
        ///
        ///HttpMaster.Command.exe execute:Projects/MyProject.hmpr output:Executions/MyProject.hmex.
        /// </summary>
        public static string help {
            get {
                return ResourceManager.GetString("help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Invalid {1} for the parameter &apos;{0}&apos;..
        /// </summary>
        public static string invalidValueError {
            get {
                return ResourceManager.GetString("invalidValueError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Missing HTTP Master project parameter &apos;{0}&apos;..
        /// </summary>
        public static string missingParameterError {
            get {
                return ResourceManager.GetString("missingParameterError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Missing value for the HTTP Master project parameter &apos;{0}&apos;..
        /// </summary>
        public static string missingParameterValueError {
            get {
                return ResourceManager.GetString("missingParameterValueError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a No parameters provided..
        /// </summary>
        public static string noParametersError {
            get {
                return ResourceManager.GetString("noParametersError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a No selected items in HTTP Master project..
        /// </summary>
        public static string noProjectItemsError {
            get {
                return ResourceManager.GetString("noProjectItemsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a HTTP Master project file.
        /// </summary>
        public static string projectFile {
            get {
                return ResourceManager.GetString("projectFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a All rights reserved..
        /// </summary>
        public static string rights {
            get {
                return ResourceManager.GetString("rights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Unexpected error: {0}.
        /// </summary>
        public static string unexpectedError {
            get {
                return ResourceManager.GetString("unexpectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a value.
        /// </summary>
        public static string value {
            get {
                return ResourceManager.GetString("value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Version.
        /// </summary>
        public static string version {
            get {
                return ResourceManager.GetString("version", resourceCulture);
            }
        }
    }
}
