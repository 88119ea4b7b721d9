/*
 * These tests check the shared helpers and tables in HttpMaster.Global directly. They cover
 * password encryption for the console runner, enum members that are aliases of one another, and
 * the lookup tables the engine reads defaults and ids from. They also cover body format validation
 * against optional schemas, URL helpers, value counts for ranges, naming of new items, and request
 * body helpers. None of them starts a process or a server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HttpMaster.Global;
using Xunit;

namespace HttpMaster.Tests
{
    public class GlobalTests
    {
        [Fact]
        public void PasswordEncryptedForTheConsoleRunnerDecryptsBack()
        {
            // encrypted_passwords:true takes passwords made with EncryptionUtils.Encrypt.
            string encrypted = EncryptionUtils.Encrypt("p@ss wörd:1");

            // The encrypted text must differ from the input and decrypt back exactly, including
            // non-ASCII characters, spaces and the colon.
            Assert.NotEqual("p@ss wörd:1", encrypted);
            Assert.Equal("p@ss wörd:1", EncryptionUtils.Decrypt(encrypted));
            // An empty password stays empty when encrypted.
            Assert.Equal(string.Empty, EncryptionUtils.Encrypt(string.Empty));
        }

        [Fact]
        public void ValuesSetUnderOneNameAreReadUnderTheOther()
        {
            // The console runner sets Ready, the windows NotStarted; the engine starts NotExecuted items.
            Assert.Equal(GlobalValues.ExecutionStatusEnum.NotExecuted, GlobalValues.ExecutionStatusEnum.Ready);
            Assert.Equal(GlobalValues.ExecutionStatusEnum.NotExecuted, GlobalValues.ExecutionStatusEnum.NotStarted);
            Assert.Equal(GlobalValues.ExecutionStatusEnum.SuccessfullyPassed, GlobalValues.ExecutionStatusEnum.RequestSuccess);
            // Callers pass Xpath, XPath, Json and JsonPath; the engine queries XPathXml and JsonPointer.
            Assert.Equal(GlobalValues.QueryTypeEnum.XPathXml, GlobalValues.QueryTypeEnum.Xpath);
            Assert.Equal(GlobalValues.QueryTypeEnum.XPathXml, GlobalValues.QueryTypeEnum.XPath);
            Assert.Equal(GlobalValues.QueryTypeEnum.JsonPointer, GlobalValues.QueryTypeEnum.JsonPath);
            Assert.Equal(GlobalValues.QueryTypeEnum.JsonPointer, GlobalValues.QueryTypeEnum.Json);
            // L2 and Section are the same member value.
            Assert.Equal(GlobalValues.ExportHeadingTypeEnum.L2, GlobalValues.ExportHeadingTypeEnum.Section);
            // These members belong to two different enums, so they are compared as integers.
            Assert.Equal((int)GlobalValues.ParameterListBehavior.InOrder, (int)GlobalValues.ParameterListBehaviors.Sequential);
            Assert.Equal(GlobalValues.ProjectValidationEnum.SaveRule, GlobalValues.ProjectValidationEnum.InProject);
            // Unlike the aliases above, these two members must have different values.
            Assert.NotEqual((int)GlobalValues.ChainingBehavior.StopOnEmpty, (int)GlobalValues.ChainingExecutionBehavior.Default);
        }

        [Fact]
        public void ConsoleRunnerNeedsExecuteAndOutput()
        {
            // The table is an ordered list of name/flag pairs, where a true flag marks a required
            // parameter.
            var parameters = GlobalValues.ProjectExecutionCommandParameters;

            // Exactly execute and output are required, in that order, and execute comes first in
            // the table.
            Assert.Equal(new[] { "execute", "output" }, parameters.Where(x => x.Value).Select(x => x.Key));
            Assert.Equal("execute", parameters[0].Key);
            // The result format keys are lower case.
            Assert.True(GlobalValues.ResultFormats.ContainsKey("json") && GlobalValues.ResultFormats.ContainsKey("xml"));
            Assert.Contains("complete", GlobalValues.ReportForms);
        }

        [Fact]
        public void TablesGiveTheIdsTheEngineLooksUp()
        {
            // The engine takes defaults with First(IsDefault) and resolves stored chaining types by prefix.
            Assert.Single(GlobalValues.ParameterGenerationTypes, x => x.IsDefault);
            Assert.Single(GlobalValues.ValidationTypes, x => x.IsDefault);
            Assert.Single(GlobalValues.ChainingTypes, x => x.IsDefault);
            Assert.Single(GlobalValues.ExecutionConditionTypes, x => x.IsDefault);
            Assert.Single(GlobalValues.HttpMethods, x => x.Default);
            Assert.Single(GlobalValues.HttpProtocols, x => x.Default);
            // Stored chaining ids are resolved by taking the first table id they start with, so
            // table order decides which id wins when several are prefixes.
            var xpathChaining = GlobalValues.ChainingTypes.First(x => "responsebodyxpath".StartsWith(x.Id, StringComparison.OrdinalIgnoreCase));
            Assert.True(xpathChaining.SupportedData.HasFlag(GlobalValues.ChainingSupportedDataEnum.Value));
            // "responseheaderp" resolves to "responseheader", so the stored id may carry extra
            // text after the table id.
            Assert.Equal("responseheader", GlobalValues.ChainingTypes.First(x => "responseheaderp".StartsWith(x.Id, StringComparison.OrdinalIgnoreCase)).Id);
            // A 404 entry, if present, must count as an error by default.
            Assert.DoesNotContain(GlobalValues.HttpStatusCodes, x => x.StatusCode == 404 && !x.ErrorByDefault);
        }

        [Theory]
        [InlineData("{\"a\":1}", "bodyisvalidjson", 0, null, true)]
        [InlineData("{\"a\":", "bodyisvalidjson", 0, null, false)]
        [InlineData("[1,2]", "bodyisvalidjson", 1, null, false)]
        [InlineData("[1,2]", "bodyisvalidjson", 2, null, true)]
        [InlineData("{\"a\":1}", "bodyisvalidjson", 3, "{\"type\":\"object\",\"properties\":{\"a\":{\"type\":\"integer\"}}}", true)]
        [InlineData("{\"a\":\"x\"}", "bodyisvalidjson", 3, "{\"type\":\"object\",\"properties\":{\"a\":{\"type\":\"integer\"}}}", false)]
        [InlineData("{\"a\":1}", "bodyisvalidjson", 3, "{not a schema", false)]
        [InlineData("<a><b/></a>", "bodyisvalidxml", 0, null, true)]
        [InlineData("<a><b></a>", "bodyisvalidxml", 0, null, false)]
        [InlineData("<a>1</a>", "bodyisvalidxml", 3, "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"a\" type=\"xs:int\"/></xs:schema>", true)]
        [InlineData("<a>x</a>", "bodyisvalidxml", 3, "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"a\" type=\"xs:int\"/></xs:schema>", false)]
        public void BodyFormatValidation(string body, string validationType, int form, string schema, bool expected)
        {
            // A UTF-8 byte order mark is put before every body, so validation has to read past it.
            byte[] bytes = Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(body)).ToArray();

            // An array passes at form 2 but fails at form 1. A malformed schema makes the check
            // return false instead of throwing.
            Assert.Equal(expected, bytes.IsValidFormat("utf-8", validationType, form, schema));
        }

        [Fact]
        public void UrlRulesFollowTheTables()
        {
            // Only http and https count as valid; an ftp URL is rejected.
            Assert.True(UrlUtils.IsValidUrl("https://127.0.0.1:8080/a"));
            Assert.False(UrlUtils.IsValidUrl("ftp://127.0.0.1/a"));
            Assert.Equal("http://127.0.0.1/a", UrlUtils.PrependUrlScheme("127.0.0.1/a"));
            // When the URL already has a query, the new pair is joined with &.
            Assert.Equal("http://h/a?x=1&y=2", UrlUtils.AppendQueryString("http://h/a?x=1", "y=2"));
            Assert.True(UrlUtils.ShouldUrlEncodeBody(GlobalValues.RequestBodyTypeEnum.Form));
            Assert.False(UrlUtils.ShouldUrlEncodeBody(GlobalValues.RequestBodyTypeEnum.Json));
        }

        [Fact]
        public void ParameterValueCountsCoverTheWholeRange()
        {
            // From 0 to 10 in steps of 0.5 is 20 steps, and counting both ends gives 21.
            Assert.Equal(21, OtherUtils.CalculateValuesCount(0m, 10m, 0.5m));
            // Equal bounds give one value.
            Assert.Equal(1, OtherUtils.CalculateValuesCount(5m, 5m, 1m));
            // A span of three calendar months stepped by one month gives four values, even though
            // the start falls on a 31st and the end on a 30th.
            Assert.Equal(4, OtherUtils.CalculateValuesCount(new DateTime(2024, 1, 31), new DateTime(2024, 4, 30), 1, "month"));
            // Two hours stepped hourly gives three values.
            Assert.Equal(3, OtherUtils.CalculateValuesCount(new DateTime(2024, 1, 1), new DateTime(2024, 1, 1, 2, 0, 0), 1, "hour"));
        }

        [Fact]
        public void NewNamesDoNotClashWithExistingOnes()
        {
            var names = new List<string> { "group", "Group2", "param_copy" };

            // "Group2" blocks "group2", so names are compared without regard to case and the next
            // free suffix is 3.
            Assert.Equal("group3", OtherUtils.GetNewDefaultValue("group", names));
            // A name that is not taken is returned unchanged.
            Assert.Equal("other", OtherUtils.GetNewDefaultValue("other", names));
            // The copy name "param_copy" is taken, so a number is appended to it.
            Assert.Equal("param_copy2", OtherUtils.CreateCloneName("param", names));
        }

        [Fact]
        public void RequestBodyHelpers()
        {
            // Empty lines and line breaks are dropped, and the remaining pairs are joined with &.
            Assert.Equal("a=1&b=2", OtherUtils.PrepareFormUrlEncodedBody("a=1\r\n\r\nb=2\n"));
            // A parameter after the semicolon does not stop the media type from matching.
            Assert.True(OtherUtils.IsFormUrlEncodedBody("application/x-www-form-urlencoded; charset=utf-8"));
            // A type with a +json suffix counts as JSON.
            Assert.True(OtherUtils.IsJsonBody("application/problem+json"));
            Assert.False(OtherUtils.IsXmlBody("application/json"));
            // A row counts as commented only when // stands at its very start; a leading space
            // makes it an ordinary row.
            Assert.True(OtherUtils.IsRowCommented("//X-Header"));
            Assert.False(OtherUtils.IsRowCommented(" //X-Header"));
            Assert.True(OtherUtils.IsEncodingSupported("iso-8859-1"));
            Assert.False(OtherUtils.IsEncodingSupported("no-such-encoding"));
            Assert.True(OtherUtils.CheckValidGuid(OtherUtils.GenerateGuid("N")));
            // The "N" format gives 32 characters without hyphens.
            Assert.Equal(32, OtherUtils.GenerateGuid("N").Length);
            // The viewer is returned as an integer, so the enum member is cast for the comparison.
            Assert.Equal((int)GlobalValues.PrettyViewEnum.Json, OtherUtils.GetRequestBodyViewer("application/json; charset=utf-8"));
        }
    }
}
