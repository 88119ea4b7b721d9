using System;

namespace HttpMaster.Global
{
    /// <summary>
    /// Values shared by every part: enumerations, constants and the option tables (in
    /// GlobalValues.Tables.cs) and the Windows calls (in GlobalValues.Native.cs). Where callers
    /// use two names for one value, both names carry the same number, so a value set under one
    /// name is read under the other.
    /// </summary>
    public static partial class GlobalValues
    {
        #region constants
        /// <summary>
        /// The About form shows this as the product name.
        /// </summary>
        public const string applicationName = "HttpMaster";
        public const int CurrentProjectVersion = 71;
        /// <summary>
        /// A composite format: a {0} of "run" gives "run_log.txt".
        /// </summary>
        public const string CommandLineLogFile = "{0}_log.txt";
        public const string OutputFilenameSeparator = "_";
        /// <summary>
        /// Joining "a=1" and "b=2" with it gives "a=1&amp;b=2".
        /// </summary>
        public const string BodyBuildDelimiter = "&";
        /// <summary>
        /// A header named Accept with the value text/html becomes "Accept: text/html".
        /// </summary>
        public const string HeaderFormat = "{0}: {1}";
        /// <summary>
        /// Holds the same format as HeaderFormat, but it is a separate constant, so changing one
        /// leaves the other as it is.
        /// </summary>
        public const string HeaderDisplayFormat = "{0}: {1}";

        // The PDF component's licence key: the stand-in PDF writer takes no key, so it stays empty.
        public static readonly string PdfKey = string.Empty;

        // TripleDES works on 8-byte blocks, so its initialization vector has 8 bytes.
        public static readonly byte[] InitializationVector = { 0x48, 0x4D, 0x61, 0x73, 0x74, 0x65, 0x72, 0x31 };
        #endregion

        #region execution
        public enum ExecutionApp
        {
            // 0 in PrePostAction.ActionSupport means any application, so both are non-zero.
            STU = 1,
            CommandLine = 2
        }

        public enum ExecutionStatusEnum
        {
            // The console runner sets Ready and the windows NotStarted; the engine starts an item
            // only from NotExecuted (or Cancelled).
            NotExecuted = 0,
            /// <summary>
            /// Ready and NotStarted are further names for 0, not further states. A switch may hold
            /// only one of the three as a case label, and ToString of 0 may give any of them, so
            /// compare values rather than names.
            /// </summary>
            Ready = NotExecuted,
            NotStarted = NotExecuted,
            Executing = 1,
            SuccessfullyPassed = 2,
            RequestSuccess = SuccessfullyPassed,
            FailedToPass = 3,
            RequestFailure = FailedToPass,
            Cancelled = 4
        }

        public enum RequestOutcomeEnum
        {
            Completed,
            Canceled
        }

        public enum ExecutionsTypeEnum
        {
            ProjectItems,
            Successful,
            Failed
        }

        public enum ExecutionTypeEnum
        {
            RequestItems,
            ViewFile
        }

        public enum ExecutionResultExportTypeEnum
        {
            JSON,
            XML
        }

        public enum ExportHeadingTypeEnum
        {
            L1,
            L2,
            L3,
            /// <summary>
            /// Section is L2 (1) and Subsection is L3 (2); L1 (0) has no second name.
            /// </summary>
            Section = L2,
            Subsection = L3
        }

        /// <summary>
        /// PreAction | PostAction is 3, which holds both kinds. Test one kind with &amp; rather
        /// than ==, since == fails on 3.
        /// </summary>
        [Flags]
        public enum ExecutionActionTypeEnum
        {
            PreAction = 1,
            PostAction = 2
        }

        public enum ActionConditionEnum
        {
            // PrePostAction.ActionCondition: 0 never, 1 always, 2 after a pass, 3 after a failure.
            Never = 0,
            Always = 1,
            OnSuccess = 2,
            OnFailure = 3
        }

        public enum ItemValidationType
        {
            // ProjectItem.ValidationType: 0 the default rule, 1 inverted, 2 a custom rule.
            None = 0,
            Inverted = 1,
            Single = 2
        }

        public enum ExecutionGroupErrorEnum
        {
            NoError,
            ItemIsEmpty,
            ItemAfterSource
        }
        #endregion

        #region request data
        public enum QueryTypeEnum
        {
            // The engine runs XPathXml and JsonPointer queries; callers name them in several ways.
            XPathXml = 0,
            XPath = XPathXml,
            Xpath = XPathXml,
            JsonPointer = 1,
            JsonPath = JsonPointer,
            Json = JsonPointer
        }

        public enum RequestBodyTypeEnum
        {
            // The body builder's Form is the url-encoded form of the samples.
            NoBody,
            Custom,
            Json,
            Xml,
            Form,
            /// <summary>
            /// Form and FormUrlEncoded are both 4. The implicit values continue from there, so
            /// Query is 5 and FormMultiPart is 6. Inserting a member above Form renumbers every
            /// member after it.
            /// </summary>
            FormUrlEncoded = Form,
            Query,
            FormMultiPart
        }

        public enum RequestBodySource
        {
            // ProjectItem.BodySource: 0 text (form values), 1 a file, 2 multipart; null no body.
            Text = 0,
            File = 1,
            MultiPart = 2
        }

        /// <summary>
        /// Each member is defined by its RequestBodySource counterpart. A cast between the two
        /// enums keeps the meaning, and renumbering RequestBodySource renumbers this enum too.
        /// </summary>
        public enum BodySourceType
        {
            Text = RequestBodySource.Text,
            File = RequestBodySource.File,
            MultiPart = RequestBodySource.MultiPart
        }

        public enum BodyViewerTypeEnum
        {
            None = 0
        }

        public enum ChainingBehavior
        {
            // Chaining.ExecutionBehavior: go on, or stop the execution when the value is empty.
            Continue = 0,
            StopOnEmpty = 1
        }

        /// <summary>
        /// Both members take their numbers from ChainingBehavior, as ExecutionBehavior below does.
        /// A cast between any two of the three enums keeps the meaning.
        /// </summary>
        public enum ChainingExecutionBehavior
        {
            Default = ChainingBehavior.Continue,
            StopOnEmpty = ChainingBehavior.StopOnEmpty
        }

        public enum ExecutionBehavior
        {
            Always = ChainingBehavior.Continue,
            StopOnEmpty = ChainingBehavior.StopOnEmpty
        }

        public enum ChainingFamilyEnum
        {
        }

        [Flags]
        public enum ChainingSupportedDataEnum
        {
            None = 0,
            // The chaining reads a named value (header name, XPath or JSONPath in ItemName).
            Value = 1
        }

        public enum ParameterListBehavior
        {
            InOrder = 0,
            Random = 1
        }

        /// <summary>
        /// Defined from ParameterListBehavior: Sequential is InOrder (0) and Random is Random (1).
        /// </summary>
        public enum ParameterListBehaviors
        {
            Sequential = ParameterListBehavior.InOrder,
            Random = ParameterListBehavior.Random
        }

        /// <summary>
        /// None is 0, so HasFlag(None) is true for every value; test for no source with == None.
        /// Sources combine: Random | List is 5.
        /// </summary>
        [Flags]
        public enum ParameterSourceTypeEnum
        {
            None = 0,
            Random = 1,
            Increment = 2,
            List = 4
        }

        public enum DateTimeFormatTypes
        {
            Date,
            Time,
            Days
        }

        public enum ValidationSupportedDataEnum
        {
            Text,
            HttpCodes,
            List,
            SizeRange,
            SizeRangeText
        }

        public enum ExecutionConditionBodyIsRequiredForm
        {
            // Validation.Form for the XML and JSON checks.
            ValidateSyntax = 0,
            ObjectType = 1,
            ArrayType = 2,
            ValidateAgainstSchema = 3
        }

        public enum ValidationForm
        {
            All = ExecutionConditionBodyIsRequiredForm.ValidateSyntax
        }

        public enum ProjectValidationEnum
        {
            Full,
            Execution,
            View,
            SaveRule,
            // The windows validate an item before saving it under this name.
            InProject = SaveRule
        }

        public enum ProjectSaveStateEnum
        {
            Error,
            Started,
            BackupCreated,
            OldFileRenamed,
            Saved,
            Renamed,
            Deleted,
            Copied,
            Done
        }

        /// <summary>
        /// Each alias takes the number of the member it names, and the next member without a value
        /// continues from that number. EmptyPropertyValue and its three aliases are 4, and
        /// MandatoryData is 5. Inserting or reordering members renumbers every later one. A switch
        /// can have only one case for each number.
        /// </summary>
        public enum ErrorValuesEnum
        {
            InvalidData,
            InvalidProjectProperty,
            ProjectVersionNotSupported,
            ProjectFileIsTooOld,
            EmptyPropertyValue,
            RequiredField = EmptyPropertyValue,
            RequiredName = EmptyPropertyValue,
            DataElementMissing = EmptyPropertyValue,
            MandatoryData,
            InvalidPropertyValue,
            ProjectUrlContainsQueryString,
            UrlWithQueryString = ProjectUrlContainsQueryString,
            ProjectUrlNotSetRelativeOption,
            RelativeUrlNoGlobalData = ProjectUrlNotSetRelativeOption,
            InvalidProjectQueryStringStart,
            InvalidQueryString = InvalidProjectQueryStringStart,
            ProjectQueryStringNotSetConfiguredOption,
            AppendQueryStringNoGlobalData = ProjectQueryStringNotSetConfiguredOption,
            InvalidSpecifiedProjectCredentials,
            InvalidSpecifiedOauthParameters,
            ParameterNameMustBeUnique,
            DynamicParameterNamesNotUnique = ParameterNameMustBeUnique,
            ParameterNameNotValid,
            InvalidDynamicParameterName = ParameterNameNotValid,
            InvalidParameterProperty,
            InvalidNumericFormatSymbols,
            ParameterWithInvalidDecimalSymbols = InvalidNumericFormatSymbols,
            AtLeastOneValueRequired,
            ParameterWithoutListValues = AtLeastOneValueRequired,
            MaximumValueExceeded,
            ParameterWithTooManyListValues = MaximumValueExceeded,
            ParameterValueNotValid,
            ParameterInvalidIncreasingValue = ParameterValueNotValid,
            StartGreaterThanEnd,
            ParameterMinimumGreaterThanMaximum = StartGreaterThanEnd,
            IncrementGreaterThanZero,
            ParameterIncrementLessThanOne = IncrementGreaterThanZero,
            InvalidFileAndEncoding,
            InvalidFunctionExpression,
            ParameterWithInvalidListValue,
            ParameterExceedsItemExecutionCount,
            ValidationNameMustBeUnique,
            ValidationNamesNotUnique = ValidationNameMustBeUnique,
            ValidationNameNotValid,
            InvalidValidationName = ValidationNameNotValid,
            InvalidHttpCode,
            ValidationInvalidData = InvalidHttpCode,
            InvalidValidationSizeValue,
            ValidationWithInvalidSize = InvalidValidationSizeValue,
            ListNameIsEmpty,
            ValidationWithInvalidListValue = ListNameIsEmpty,
            ChainingNameMustBeUnique,
            ChainingNamesNotUnique = ChainingNameMustBeUnique,
            ChainingNameNotValid,
            InvalidChainingName = ChainingNameNotValid,
            ItemNameCannotBeEmpty,
            ChainingInvalidData = ItemNameCannotBeEmpty,
            InvalidChainingFunctionExpression,
            ParameterNameMustNotRepeatsChaining,
            ParameterChainingNameIntersect = ParameterNameMustNotRepeatsChaining,
            CertificateNameMustBeUnique,
            CertificateNameNotValid,
            CertificateFileIsEmpty,
            DuplicateName,
            ProjectItemWithExistingName = DuplicateName,
            ItemNameExits,
            ItemNameIsNotUnique,
            ItemUrlIsNotValid,
            EmptyUrl,
            MissingGlobalUrl = EmptyUrl,
            UrlDefinedWhenEmpty,
            EmptyGlobalQueryStringNotAppend,
            MissingQueryString = EmptyGlobalQueryStringNotAppend,
            EmptyBodyStaticSource,
            FilePathEmpty = EmptyBodyStaticSource,
            InvalidProjectItemExecutionCount,
            ExecutionCountExceeded = InvalidProjectItemExecutionCount,
            ExecutionCountTooHigh,
            TipNoVariableCreated,
            ValidatingRuleMissing = TipNoVariableCreated,
            TipInvalidOperator,
            ValidationOperatorInvalid = TipInvalidOperator,
            TipExpressionHasGap,
            ValidationForItemMissing = TipExpressionHasGap,
            DataMissingInItem,
            OperationIdIsNotUnique
        }
        #endregion

        #region swagger
        public enum SwaggerParseActionEnum
        {
            Started,
            Ongoing
        }

        public enum SwaggerParseResultEnum
        {
            OK,
            NoDataFound,
            Error,
            Canceled
        }

        public enum SwaggerProjectActionEnum
        {
            Create,
            Update,
            BasicRequest
        }
        #endregion

        #region windows
        /// <summary>
        /// ProjectGroup, at the end, is 4 like DisplayGroup. A member appended after it without its
        /// own value would take 5, the value of Parameters.
        /// </summary>
        public enum DynamicDataTypeEnum
        {
            Parameter,
            Validation,
            Chaining,
            Certificate,
            DisplayGroup,
            ExecutionGroup,
            Parameters,
            Validations,
            Chainings,
            DynamicData,
            DynamicDataValidation,
            DynamicHeaderName,
            DynamicParameterName,
            DynamicParameters,
            Function,
            RequestVariableToUse,
            ValidationChaining,
            ValidationOperator,
            ValidationParameter,
            ValidationVariable,
            ValidationVariableToSave,
            Variable,
            // The group managers name the display group so.
            ProjectGroup = DisplayGroup
        }

        /// <summary>
        /// Text is another name for PlainText (0), and Xml follows as 1.
        /// </summary>
        public enum PrettyViewEnum
        {
            PlainText = 0,
            Text = PlainText,
            Xml,
            Json,
            Html,
            Css
        }

        public enum BrowserViewEnum
        {
            Auto,
            Text,
            Html,
            Xml,
            Json,
            Image
        }

        public enum WelcomeActionEnum
        {
            CreateNewProject,
            OpenProject,
            OpenRecentProject,
            CreateHttpRequest,
            CreateProjectFromSwagger,
            OpenSampleProject,
            OpenSampleHttpRequest
        }

        public enum ReportType
        {
            CurrentExecution
        }

        public enum InstallLicenseResultEnum
        {
            Ok,
            LicenseInvalid,
            RegistrationFailed
        }

        public enum AuthenticationDataItemsEnum
        {
            AuthorizationCode,
            AccessToken,
            RefreshToken
        }

        public enum CloseTabsTypeEnum
        {
            ThisTab,
            AllTabs,
            AllTabsButOne,
            KeepSelectedTab
        }

        public enum CreateBasicRequestTabTypeEnum
        {
            Opened,
            Cloned,
            Sample,
            SampleWithData,
            Swagger
        }

        public enum FindRequestItemSource
        {
            ProjectItems,
            RequestList,
            VariableList,
            ExecutionLog,
            ExecutionData
        }

        public enum FormatButtonType
        {
            Body
        }

        public enum GlobalDataDropDownType
        {
            Url,
            QueryString
        }

        public enum GroupType
        {
            Display = 0,
            DisplayGroup = Display,
            ExecutionGroup = 1
        }

        public enum MoveDirectionEnum
        {
            Up = 0,
            MoveUp = Up,
            Down = 1,
            MoveDown = Down
        }

        public enum OpenBasicRequestTypeEnum
        {
            Plain,
            BasicRequest,
            BasicRequestCreator,
            Execute,
            Execution,
            ExecutionData,
            Open,
            OpenAll,
            OpenTabs,
            ProjectSaved
        }

        public enum PaneVisibilityEnum
        {
            Upper,
            Lower
        }

        public enum PickLocationEnum
        {
            RequestBuilder,
            Swagger
        }

        public enum ProjectWizardPostActionEnum
        {
            Nothing,
            OpenProject,
            OpenItem,
            Variables,
            ExecutionGroups
        }

        public enum RecentFileTypeEnum
        {
            Project = 0,
            Execution = 1,
            ExecutionFile = Execution,
            RequestFile = 2
        }

        public enum RefreshActionsEnum
        {
            None,
            All,
            ApplyItem,
            DeleteSelectedItems,
            EnableSave,
            ExecutionGroupMembershipWindow,
            ItemList,
            RecentFilesImport,
            RequestItem
        }

        public enum SaveBasicRequestType
        {
            AsExecution = 0,
            Execution = AsExecution,
            AsProject = 1,
            Project = AsProject
        }

        /// <summary>
        /// None (0) is the value of an unset field. Forward and Increase are Down (1); Backward and
        /// Decrease are Up (2).
        /// </summary>
        public enum SearchDirectionEnum
        {
            None = 0,
            Down = 1,
            Forward = Down,
            Increase = Down,
            Up = 2,
            Backward = Up,
            Decrease = Up
        }

        /// <summary>
        /// Options combine: MatchCase | WrapAround is 5.
        /// </summary>
        [Flags]
        public enum SearchOptionsEnum
        {
            None = 0,
            MatchCase = 1,
            MatchWholeWord = 2,
            WrapAround = 4
        }

        /// <summary>
        /// An unset field is 0, which is AlphaNumeric.
        /// </summary>
        public enum SortDataTypeEnum
        {
            AlphaNumeric = 0,
            String = AlphaNumeric,
            Numeric = 1,
            Number = Numeric,
            Int = Numeric,
            Integer = Numeric,
            DateTime = 2,
            Date = DateTime
        }

        public enum UrlEncodeGlobalTypeEnum
        {
            Project,
            UrlOption
        }

        public enum UsageInfoType
        {
            UsedExecutionGroup,
            ExecutionGroupMembership
        }
        #endregion
    }
}
