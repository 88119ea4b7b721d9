/*
 * Checks the text resources in HttpMaster.Texts and the TextManager lookups. Format strings are
 * filled with the arguments their callers pass, and each argument must appear in the result. Texts
 * that are shown without formatting must be non-blank and hold no {n} placeholder. Form titles,
 * help texts and the keyword-named properties must resolve to non-empty or matching values.
 */
using HttpMaster.Texts;
using Xunit;

namespace HttpMaster.Tests
{
    public class TextsTests
    {
        // Each format string with the arguments its callers pass (console runner, engine, windows).
        public static TheoryData<string, object[]> FormatCases => new TheoryData<string, object[]>
        {
            { CommandLineStrings.executionStart, new object[] { "Login", 5 } },
            { CommandLineStrings.executionProgress, new object[] { 4, 3, 1 } },
            { CommandLineStrings.executionCompleted, new object[] { 7, 2 } },
            { CommandLineStrings.invalidValueError, new object[] { "report_form", CommandLineStrings.value } },
            { CommandLineStrings.error, new object[] { CommandLineStrings.noParametersError } },
            { Messages.invalidDataToParse, new object[] { FormStrings.json, "Unexpected end" } },
            { Messages.projectSaveErrorOldFileMoved, new object[] { "a.hmprold", "a.hmprnew", "Disk full" } },
            { FormStrings.wizardStep, new object[] { 2, 5 } },
        };

        [Theory]
        [MemberData(nameof(FormatCases))]
        public void FormatStringShowsEveryArgumentItsCallerPasses(string format, object[] args)
        {
            // string.Format throws a FormatException when the format names an index beyond the
            // arguments, for example {3} with only three values, so that kind of mismatch fails
            // here before any Contains check.
            var text = string.Format(format, args);

            foreach (var arg in args)
            {
                // Every argument's text must occur in the output. For executionProgress with 4, 3,
                // 1, the result must contain "4", "3" and "1", so a format that never uses one of
                // its placeholders is caught.
                Assert.Contains(arg.ToString(), text);
            }
        }

        // Texts shown as they are must hold no placeholder.
        public static TheoryData<string> PlainCases => new TheoryData<string>
        {
            CommandLineStrings.help,
            CommandLineStrings.executionFolderCreateFailedError,
            Messages.projectFileErrors,
            Messages.clearSearchConfirmation,
        };

        [Theory]
        [MemberData(nameof(PlainCases))]
        public void TextShownUnformattedHasNoPlaceholder(string text)
        {
            // A missing resource or an empty entry fails here before the placeholder check, which
            // would pass on an empty text.
            Assert.False(string.IsNullOrWhiteSpace(text));
            // These texts never go through string.Format, so a {0} in them would be shown
            // literally to the user.
            Assert.DoesNotMatch(@"\{\d+\}", text);
        }

        [Theory]
        [InlineData("ProjectForm")]
        [InlineData("ImportSwaggerFormUpdate")]
        [InlineData("ExecutionFormStoredFile")]
        public void FormHeaderTitleIsFoundByFormName(string formName)
        {
            Assert.False(string.IsNullOrWhiteSpace(TextManager.GetFormHeaderTitle(formName)));
        }

        [Theory]
        [InlineData("urlEncode")]
        [InlineData("htmlAdvice")]
        [InlineData("includeCookiesSubsequent")]
        public void HelpButtonFindsTitleAndHelpByHelpId(string helpId)
        {
            // The help id is only a stem. The title and body keys are made by appending Title and
            // Help, for example urlEncodeTitle and urlEncodeHelp.
            Assert.False(string.IsNullOrWhiteSpace(TextManager.GetHelpMessage(helpId + "Title")));
            Assert.False(string.IsNullOrWhiteSpace(TextManager.GetHelpMessage(helpId + "Help")));
        }

        [Fact]
        public void KeywordPropertiesReadTheKeywordKeys()
        {
            // class and operator are C# keywords, so the properties carry a leading underscore.
            // Each must still return the same text as a lookup of its plain key.
            Assert.Equal(TextManager.GetFormString("class"), FormStrings._class);
            Assert.Equal(TextManager.GetFormString("operator"), FormStrings._operator);
            // Assert.Equal would also accept both sides being null, so this check makes sure the
            // key really exists.
            Assert.NotNull(FormStrings._class);
        }
    }
}
