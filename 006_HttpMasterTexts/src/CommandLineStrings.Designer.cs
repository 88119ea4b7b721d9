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
        ///   Localiza uma cadeia de caracteres localizada de copyright.
        /// </summary>
        public static string copyright {
            get {
                return ResourceManager.GetString("copyright", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Error: .
        /// </summary>
        public static string error {
            get {
                return ResourceManager.GetString("error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a
        ///
        ///Execution completed..
        /// </summary>
        public static string executionCompleted {
            get {
                return ResourceManager.GetString("executionCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a HTTP Master file: .
        /// </summary>
        public static string executionFile {
            get {
                return ResourceManager.GetString("executionFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Environment folder could not be created: {0}.
        /// </summary>
        public static string executionFolderCreateFailedError {
            get {
                return ResourceManager.GetString("executionFolderCreateFailedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a
        ///
        ///SSL Certificate Verify - Errors: {0} Chain Errors: {1} {2}
        ///
        ///SSL Certificate  HTTP Master {3} #{4}, Request #{5}, Virtual User #{6}, Iteration #{7}, Total Execution Time: {8}.
        /// </summary>
        public static string executionProgress {
            get {
                return ResourceManager.GetString("executionProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Executing {0}.
        /// </summary>
        public static string executionStart {
            get {
                return ResourceManager.GetString("executionStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Usage:
        ///
        ///	HttpMaster.exe [[/exc | /execute] &lt;HTTP Master file&gt;] | [[/data &lt;Project&apos;s HTTP Master file&gt;] [[/exc | /execute] &lt;Executions File&gt;] | /h | /help | /sub | /subscribe]
        ///
        ///Examples:
        ///
        ///	HttpMaster.exe /exc Executions\Test.httpm
        ///	HttpMaster.exe /data Projects\MyProject.httpd /exc Executions.httpe.
        /// </summary>
        public static string help {
            get {
                return ResourceManager.GetString("help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Invalid HTTP Master project item/value name combination..
        /// </summary>
        public static string invalidValueError {
            get {
                return ResourceManager.GetString("invalidValueError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Missing HTTP Master project parameter name..
        /// </summary>
        public static string missingParameterError {
            get {
                return ResourceManager.GetString("missingParameterError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Missing HTTP Master project value name..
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
        ///   Localiza uma cadeia de caracteres localizada semelhante a HTTP Master project file: .
        /// </summary>
        public static string projectFile {
            get {
                return ResourceManager.GetString("projectFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada de direitos.
        /// </summary>
        public static string rights {
            get {
                return ResourceManager.GetString("rights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Unexpected error..
        /// </summary>
        public static string unexpectedError {
            get {
                return ResourceManager.GetString("unexpectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a Value: .
        /// </summary>
        public static string value {
            get {
                return ResourceManager.GetString("value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Localiza uma cadeia de caracteres localizada semelhante a HTTP Master {0} for .NET Version {1}
        ///
        ///Fork Version 7.1.0 Build {2}.
        /// </summary>
        public static string version {
            get {
                return ResourceManager.GetString("version", resourceCulture);
            }
        }
    }
}
