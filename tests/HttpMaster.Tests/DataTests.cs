/*
 * These tests check the project data model without running any requests. They cover the XML round
 * trip of a project file, deep copies through Clone, how execution credentials are derived from
 * the authentication settings, and how custom header lines are split. They also cover the web
 * proxy built from proxy settings and the number of values a dynamic parameter yields for each
 * generation type. Most tests start from CreateProject, which fills each collection of a project
 * with one entry.
 */
using System.Globalization;
using System.Net;
using System.Xml.Serialization;
using HttpMaster.Data;
using HttpMaster.Global;
using Xunit;

namespace HttpMaster.Tests
{
    public class DataTests
    {
        /// <summary>
        /// The execution authentication is built last, after the credentials are added, so it
        /// copies them.
        /// </summary>
        private static Project CreateProject()
        {
            var project = new Project { Id = "p1", Name = "demo", UseAuthentication = true, AuthenticationData = new Authentication { AuthenticationCredentials = "Network" } };
            project.AuthenticationData.SpecifiedCredentials.Add(new Credentials { Username = "user", Password = "secret", Domain = "corp" });
            project.DynamicParameters.Add(new DynamicParameter { Id = "d1", Name = "ids", DataType = "text", GenerationType = "list", ListValues = { "a", "b" }, PercentEncode = true });
            project.DynamicParameters.Add(new DynamicParameter { Id = "d2", Name = "count", DataType = "number", GenerationType = "increment", MinimumValue = "1", MaximumValue = "2", Increment = "0.5" });
            project.Validations.Add(new Validation { Id = "v1", Name = "ok", Type = "statuscode", HttpErrorCodes = { 200, 204 }, MatchCase = true });
            project.Certificates.Add(new Certificate { Id = "c1", Name = "client", Filename = "client.pfx", Password = "enc" });
            project.DisplayGroups.Add(new DisplayGroup { Id = "g1", Name = "group", RequestItems = { "i1", "i2" } });
            project.ManualParameters.Add(new ManualParameter { Id = "m1", Name = "token", Value = "x", ValueSpecified = true });
            project.ExecutionAuthenticationData = DataProcedures.CreateExecutionAuthenticationFromProjectData(project);
            return project;
        }

        [Fact]
        public void ProjectFileKeepsSavedDataAndDropsRunTimeData()
        {
            // This serializes the project to a string and reads it back, as saving and opening a
            // project file would.
            var serializer = new XmlSerializer(typeof(Project));
            var writer = new StringWriter();
            serializer.Serialize(writer, CreateProject());
            var loaded = (Project)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal(new[] { "a", "b" }, loaded.DynamicParameters[0].ListValues);
            Assert.True(loaded.DynamicParameters[0].PercentEncode);
            // The second parameter never set PercentEncode, and it comes back as null rather than
            // false.
            Assert.Null(loaded.DynamicParameters[1].PercentEncode);
            // Increment is kept as text, so "0.5" returns exactly as it was written.
            Assert.Equal("0.5", loaded.DynamicParameters[1].Increment);
            Assert.Equal(new[] { 200, 204 }, loaded.Validations[0].HttpErrorCodes);
            Assert.True(loaded.Validations[0].MatchCase);
            Assert.Equal("client.pfx", loaded.Certificates[0].Filename);
            Assert.Equal("enc", loaded.Certificates[0].Password);
            Assert.Equal(new[] { "i1", "i2" }, loaded.DisplayGroups[0].RequestItems);
            Assert.Equal("corp", loaded.AuthenticationData.SpecifiedCredentials.Single().Domain);
            // Manual values and the execution copy of the credentials are run-time state only.
            Assert.Empty(loaded.ManualParameters);
            Assert.Null(loaded.ExecutionAuthenticationData);
        }

        [Fact]
        public void ClonesShareNoDataWithTheOriginal()
        {
            var project = CreateProject();
            // Every nested collection and object is changed on the clone; the original's values
            // below show that nothing is shared.
            var clone = (Project)project.Clone();
            clone.DynamicParameters[0].ListValues.Add("c");
            clone.Validations[0].HttpErrorCodes.Clear();
            clone.DisplayGroups[0].RequestItems.Clear();
            clone.ManualParameters[0].Value = "y";
            clone.ExecutionAuthenticationData.AuthenticationUserName = "other";
            clone.AuthenticationData.SpecifiedCredentials[0].Password = "changed";

            Assert.Equal(2, project.DynamicParameters[0].ListValues.Count);
            Assert.Equal(2, project.Validations[0].HttpErrorCodes.Count);
            Assert.Equal(2, project.DisplayGroups[0].RequestItems.Count);
            Assert.Equal("x", project.ManualParameters[0].Value);
            Assert.Equal("user", project.ExecutionAuthenticationData.AuthenticationUserName);
            Assert.Equal("secret", project.AuthenticationData.SpecifiedCredentials[0].Password);

            // The engine casts DynamicData.Clone back to the concrete type.
            DynamicData parameter = project.DynamicParameters[0];
            var parameterClone = (DynamicParameter)parameter.Clone();
            parameterClone.ListValues.Clear();
            Assert.Equal(2, project.DynamicParameters[0].ListValues.Count);
            // Cloning a certificate through its own Clone keeps both the file name and the stored
            // password.
            var certificate = (Certificate)project.Certificates[0].Clone();
            Assert.Equal(("client.pfx", "enc"), (certificate.Filename, certificate.Password));
        }

        [Fact]
        public void ExecutionAuthenticationCopiesFirstCredentialsOnlyWhenEnabled()
        {
            var project = CreateProject();
            // A second set of credentials is added to show that only the first set is copied.
            project.AuthenticationData.SpecifiedCredentials.Add(new Credentials { Username = "second" });
            var enabled = DataProcedures.CreateExecutionAuthenticationFromProjectData(project);
            Assert.True(enabled.IsEnabled && enabled.CredentialsSpecified);
            // The four values are compared as one tuple: the credentials type, user, password and
            // domain of the first entry.
            Assert.Equal(("Network", "user", "secret", "corp"), (enabled.AuthenticationCredentials, enabled.AuthenticationUserName, enabled.AuthenticationPassword, enabled.AuthenticationDomain));

            project.AuthenticationData.SpecifiedCredentials.Clear();
            // With authentication on but no credentials listed, the result is enabled but leaves
            // the user name null.
            var noCredentials = DataProcedures.CreateExecutionAuthenticationFromProjectData(project);
            Assert.True(noCredentials.IsEnabled);
            Assert.False(noCredentials.CredentialsSpecified);
            Assert.Null(noCredentials.AuthenticationUserName);

            project.UseAuthentication = false;
            // With authentication turned off, even the credentials type stays null.
            var disabled = DataProcedures.CreateExecutionAuthenticationFromProjectData(project);
            Assert.False(disabled.IsEnabled);
            Assert.Null(disabled.AuthenticationCredentials);
        }

        [Fact]
        public void CustomHeadersSplitAtTheFirstColonAndSkipNamelessLines()
        {
            // "Host: a:8080" splits at its first colon, so the port stays in the value and the
            // leading space is dropped. The empty line and ": nameless", which has no name, are
            // skipped. "Empty" has no colon and becomes a header with an empty value.
            var headers = DataProcedures.CreateCustomHeaderList(new[] { "Host: a:8080", "", ": nameless", "Empty" }).ToList();

            Assert.Equal(new[] { ("Host", "a:8080"), ("Empty", "") }, headers.Select(x => (x.Name, x.Value)));
        }

        [Fact]
        public void WebProxyHandsOnBypassAndCredentials()
        {
            // An empty scheme gives no credentials, while the bypass-for-local flag is handed on.
            var proxy = DataProcedures.CreateWebProxy(new Proxy { ProxyAddress = "http://127.0.0.1:3128", BypassProxyForLocal = true, AuthenticationScheme = "", Domain = "" });

            Assert.True(proxy.BypassProxyOnLocal);
            Assert.Null(proxy.Credentials);

            // A scheme needing credentials gets the stored password decrypted; a blank domain is left out.
            var network = DataProcedures.CreateWebProxy(new Proxy { ProxyAddress = "http://127.0.0.1:3128", AuthenticationScheme = "network", UserName = "u", Password = EncryptionUtils.Encrypt("pw"), Domain = " " });
            var credential = (NetworkCredential)network.Credentials;
            Assert.Equal(("u", "pw", ""), (credential.UserName, credential.Password, credential.Domain));
            // The Default scheme makes the proxy use the default credentials instead of a stored
            // user.
            Assert.True(DataProcedures.CreateWebProxy(new Proxy { ProxyAddress = "http://127.0.0.1:3128", AuthenticationScheme = "Default" }).UseDefaultCredentials);
        }

        [Fact]
        public void ParameterValuesCountFollowsItsGenerationType()
        {
            var project = CreateProject();
            // A list parameter counts its list entries: two here.
            Assert.Equal(2, project.DynamicParameters[0].ValuesCount);
            // From 1 to 2 in steps of 0.5 gives 1, 1.5 and 2, which is three values.
            Assert.Equal(3, project.DynamicParameters[1].ValuesCount);
            // Two days apart with a one-day increment gives three values, both ends included.
            var days = new DynamicParameter { DataType = "date", GenerationType = "increment", DateIncrementType = "day", Increment = "1", MinimumValue = "01/01/2024 00:00:00", MaximumValue = "01/03/2024 00:00:00" };
            Assert.Equal(3, days.ValuesCount);
            // Each execution index of a file parameter reads the next regex group.
            Assert.Equal(2, new DynamicParameter { GenerationType = "file", Regex = "(a)-(b)" }.ValuesCount);
            // A random parameter always counts a single value.
            Assert.Equal(1, new DynamicParameter { GenerationType = "random" }.ValuesCount);

            // The number format is built from the parameter's decimal and grouping symbols, so
            // 1234.5 prints with a dot between thousands and a comma before the decimals.
            var number = new DynamicParameter { NumberType = "10", DecimalSymbol = ",", DigitGroupingSymbol = "." };
            Assert.Equal("1.234,5", 1234.5m.ToString("#,0.0", number.NumberFormat));
        }
    }
}
