/*
 * Runs the engine-side validation for a whole project, a single project item or a basic request,
 * and turns the first reported error into a message box. Each public method asks a manager for an
 * ErrorData and maps its ErrorValue to a text from the Messages resources. Placeholders in that
 * text are filled from AdditionalData, and the result is shown with a fixed caption and an error
 * icon before the method returns false. A null ErrorData returns true with no dialog. The box is
 * modal, so each call returns only after the user closes it.
 */
using System;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Validates data stored in a project and a project item and displays warnings to the user.
    /// </summary>
    class DataValidator
    {
        /// <summary>
        /// One caption shared by every error box this class shows.
        /// </summary>
        private const string MessageCaption = "HttpMaster";

        /// <summary>
        /// Validates a the Project data and displays a user validation error message.
        /// </summary>
        /// <param name="projectManager">ProjectManager class.</param>
        /// <returns>True if the Project data is valid.</returns>
        public bool IsValidProject(ProjectManager projectManager)
        {
            // Validation stops at the first problem, so at most one message box is shown per call
            // and a null result means the project passed.
            // The project form edits the values as they are shown, so the View check reads those
            // and stores their invariant form.
            ErrorData errorData = projectManager.Validate(GlobalValues.ProjectValidationEnum.View);
            // msg stays empty unless one of the cases below matches.
            string msg = string.Empty;

            if (errorData != null)
            {
                // AdditionalData comes in two shapes: a single value that fills the first
                // placeholder, or an object array that the cases cast to object[] so its elements
                // fill {0}, {1} and onward.
                switch (errorData.ErrorValue)
                {
                    case GlobalValues.ErrorValuesEnum.DataElementMissing:
                        // The missing element is named through AdditionalData.
                        msg = string.Format(Messages.dataMissing, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.UrlWithQueryString:
                        // This text has no placeholder, so AdditionalData is not used.
                        msg = Messages.urlWithQueryString;
                        break;
                    case GlobalValues.ErrorValuesEnum.InvalidData:
                        msg = string.Format(Messages.invalidData, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ParameterWithoutListValues:
                        msg = string.Format(Messages.parameterWithoutListValues, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ParameterWithTooManyListValues:
                        msg = string.Format(Messages.parameterWithTooManyListValues, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ParameterWithInvalidListValue:
                        // The cast makes string.Format spread the array across the placeholders.
                        // For example, {"a", "b"} fills {0} with "a" and {1} with "b"; without the
                        // cast the array would be passed as one argument.
                        msg = string.Format(Messages.parameterWithInvalidListValue, (object[]) errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ParameterInvalidIncreasingValue:
                        msg = string.Format(Messages.parameterInvalidIncreasingValue,
                                            (object[]) errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ParameterMinimumGreaterThanMaximum:
                        msg = string.Format(Messages.parameterMinimumGreaterThanMaximum,
                                            (object[]) errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ParameterIncrementLessThanOne:
                        // A single value is formatted here, unlike the other parameter range cases
                        // above, which pass arrays.
                        msg = string.Format(Messages.parameterIncrementLessThanOne, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.InvalidDynamicParameterName:
                        // The shared invalidNameCharacters text takes the kind of name first and
                        // the offending name second; the validation, chaining and certificate
                        // cases below use it the same way.
                        msg = string.Format(Messages.invalidNameCharacters, ValidateStrings.dynamicParameter,
                                            errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ValidationWithInvalidListValue:
                        msg = string.Format(Messages.validationWithInvalidListValue,
                                            (object[]) errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.InvalidValidationName:
                        msg = string.Format(Messages.invalidNameCharacters, ValidateStrings.validation,
                                            errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.InvalidQueryString:
                        // The same single-value pattern applies to the query string and global
                        // data cases that follow.
                        msg = string.Format(Messages.invalidQueryString, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.RelativeUrlNoGlobalData:
                        msg = string.Format(Messages.relativeUrlNoGlobalData, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.AppendQueryStringNoGlobalData:
                        msg = string.Format(Messages.appendQueryStringNoGlobalData, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.DynamicParameterNamesNotUnique:
                        // nonUniqueNames gets the plural kind in lower case, lowered with the
                        // invariant culture so it does not vary with the user's locale, followed
                        // by AdditionalData.
                        msg = string.Format(Messages.nonUniqueNames, ValidateStrings.dynamicParameters.ToLowerInvariant(),
                                            errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ValidationNamesNotUnique:
                        msg = string.Format(Messages.nonUniqueNames, ValidateStrings.validations.ToLowerInvariant(),
                                            errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ParameterExceedsItemExecutionCount:
                        msg = string.Format(Messages.parameterExceedsItemExecutionCount,
                                            errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ParameterWithInvalidDecimalSymbols:
                        msg = string.Format(Messages.parameterWithInvalidDecimalSymbols,
                                            errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ValidationWithInvalidSize:
                        msg = string.Format(Messages.validationWithInvalidSize, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ValidationInvalidData:
                        msg = string.Format(Messages.validationInvalidData, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ChainingNamesNotUnique:
                        msg = string.Format(Messages.nonUniqueNames, ValidateStrings.chainings.ToLowerInvariant(),
                                            errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.InvalidChainingName:
                    {
                        msg = string.Format(Messages.invalidNameCharacters, ValidateStrings.chaining,
                                            errorData.AdditionalData);
                        break;
                    }
                    case GlobalValues.ErrorValuesEnum.ChainingInvalidData:
                        msg = string.Format(Messages.chainingInvalidData, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.InvalidPropertyValue:
                        // InvalidPropertyValue, like InvalidFileAndEncoding further down, reuses
                        // the general invalidData text.
                        msg = string.Format(Messages.invalidData, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.InvalidSpecifiedProjectCredentials:
                        // The placeholder is filled with a fixed label rather than with
                        // AdditionalData.
                        msg = string.Format(Messages.invalidData, ValidateStrings.projectAuthenticationCredentials);
                        break;
                    case GlobalValues.ErrorValuesEnum.InvalidSpecifiedOauthParameters:
                        // The OAuth and parameter-property cases show a fixed text with no
                        // details.
                        msg = Messages.invalidAuthorizationData;
                        break;
                    case GlobalValues.ErrorValuesEnum.InvalidParameterProperty:
                        msg = Messages.parameterInvalidData;
                        break;
                    case GlobalValues.ErrorValuesEnum.InvalidFileAndEncoding:
                        msg = string.Format(Messages.invalidData, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.InvalidFunctionExpression:
                    // Both function-expression errors fall through to one message, with
                    // AdditionalData appended in parentheses instead of filling a placeholder;
                    // AdditionalData "x" gives the text followed by " (x)".
                    case GlobalValues.ErrorValuesEnum.InvalidChainingFunctionExpression:
                        msg = $"{Messages.invalidFunctionExpression} ({errorData.AdditionalData})";
                        break;
                    case GlobalValues.ErrorValuesEnum.ExecutionCountTooHigh:
                        msg = $"{Messages.executionCountExceeded} ({errorData.AdditionalData})";
                        break;
                    case GlobalValues.ErrorValuesEnum.CertificateNameMustBeUnique:
                        // Certificate labels come from FormStrings, not ValidateStrings.
                        msg = string.Format(Messages.nonUniqueNames, FormStrings.certificates.ToLowerInvariant(), errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.CertificateNameNotValid:
                        msg = string.Format(Messages.invalidNameCharacters, FormStrings.certificate, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.CertificateFileIsEmpty:
                        // An empty certificate file reuses the missing-data text, naming the
                        // certificate in general.
                        msg = string.Format(Messages.dataMissing, FormStrings.certificate);
                        break;
                    case GlobalValues.ErrorValuesEnum.ParameterChainingNameIntersect:
                        // This case passes an array, so two or more values are filled in.
                        msg = string.Format(Messages.parameterChainingNameIntersect,
                                            (object[]) errorData.AdditionalData);
                        break;
                }

                // An error value without a case here still shows a box, with empty text, and still
                // returns false.
                MessageBox.Show(msg, MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates a the ProjectItem data and displays a user validation error message.
        /// </summary>
        /// <param name="projectItem">ProjectItem.</param>
        /// <param name="project">Project.</param>
        /// <returns>True if the ProjectItem data is valid.</returns>
        public bool IsValidProjectItem(ProjectItem projectItem, Project project)
        {
            // A new manager is built on each call around the item and the project it belongs to,
            // and the check runs in InProject mode.
            ProjectItemManager projectItemManager = new ProjectItemManager {ProjectItem = projectItem, CurrentProject = project};
            ErrorData errorData = projectItemManager.Validate(GlobalValues.ProjectValidationEnum.InProject);
            string msg = string.Empty;

            if (errorData != null)
            {
                // Only the item-level error values listed here get a text.
                switch (errorData.ErrorValue)
                {
                    case GlobalValues.ErrorValuesEnum.DataElementMissing:
                        msg = string.Format(Messages.dataMissing, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ProjectItemWithExistingName:
                        msg = Messages.projectItemWithExistingName;
                        break;
                    case GlobalValues.ErrorValuesEnum.MissingQueryString:
                        msg = Messages.missingQueryString;
                        break;
                    case GlobalValues.ErrorValuesEnum.InvalidData:
                        msg = string.Format(Messages.invalidData, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.MissingGlobalUrl:
                        msg = Messages.missingGlobalUrl;
                        break;
                    // This uses the bare text, unlike ExecutionCountTooHigh in IsValidProject,
                    // which appends AdditionalData.
                    case GlobalValues.ErrorValuesEnum.ExecutionCountExceeded:
                        msg = Messages.executionCountExceeded;
                        break;
                    case GlobalValues.ErrorValuesEnum.ValidatingRuleMissing:
                        // The validation cases name the rule or item concerned through
                        // AdditionalData.
                        msg = string.Format(Messages.validationRuleMissing, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ValidationForItemMissing:
                        msg = string.Format(Messages.validationForItemMissing, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.ValidationOperatorInvalid:
                        msg = string.Format(Messages.validationOperatorInvalid, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.FilePathEmpty:
                        msg = Messages.filePathEmpty;
                        break;
                }

                MessageBox.Show(msg, MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates a the BasicRequest data and displays a user validation error message.
        /// </summary>
        /// <param name="basicRequestManager">BasicRequestManager class.</param>
        /// <returns>True if the BasicRequest data is valid.</returns>
        public bool IsValidBasicRequest(BasicRequestManager basicRequestManager)
        {
            // Validate takes no mode here, and only InvalidData and FilePathEmpty are given texts.
            ErrorData errorData = basicRequestManager.Validate();
            string msg = string.Empty;

            if (errorData != null)
            {
                switch (errorData.ErrorValue)
                {
                    case GlobalValues.ErrorValuesEnum.InvalidData:
                        msg = string.Format(Messages.invalidData, errorData.AdditionalData);
                        break;
                    case GlobalValues.ErrorValuesEnum.FilePathEmpty:
                        msg = Messages.filePathEmpty;
                        break;
                }

                // The dialog and return value work the same as in the other two methods.
                MessageBox.Show(msg, MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }
    }
}
