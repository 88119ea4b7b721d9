/*
 * Exercises the HTTP engine through xUnit facts, each building its own project, data or files and
 * checking an outcome the console jobs depend on. Validation rules, chaining values and dynamic
 * parameters are driven in memory through ValidationEvaluator and RequestDataManager. The paused
 * run, the failed requests and the certificates use real sockets, processes and files. File output
 * goes into a temporary folder that the constructor creates and Dispose removes with everything in
 * it, so no files outlive a fact. Several facts follow the call order a run uses, such as
 * AddProjectData, then AddItemData, then GetNextRequestData, and CloseWriter before reading back.
 */
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using Xunit;

namespace HttpMaster.Tests
{
    /// <summary>
    /// The rules the console jobs rest on: validations, chaining and parameters, the project file
    /// and the execution files, and the request error paths.
    /// </summary>
    public class EngineTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so every fact gets its own folder under the
        /// temp path, named by a fresh Guid without dashes, and no fact sees another's files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "hmtest_" + Guid.NewGuid().ToString("N"));

        public EngineTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // The delete is recursive because the facts leave execution folders, item folders and
            // certificate files in the folder.
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// The type doubles as the name and the Id is a fresh Guid. The collection initializer adds
        /// 200 to the HttpErrorCodes list the Validation already holds rather than replacing that
        /// list.
        /// </summary>
        private static Validation NewValidation(string type, string text = null, string item = null) =>
            new Validation { Id = Guid.NewGuid().ToString(), Name = type, Type = type, TextValue = text, ListItemName = item, HttpErrorCodes = { 200 } };

        [Fact]
        public void ValidationRulesCombineTheirResults()
        {
            var status = NewValidation("statuscode");
            // Passes against the body set below, where the JSON path $.token yields abc123, the
            // expected text.
            var token = NewValidation("bodyjsonpath", "abc123", "$.token");
            // Fails on that body, which never contains the text missing, and so serves as the
            // failing operand in the rules below.
            var missing = NewValidation("bodycontains", "missing");
            var data = new ExecutionData { StatusCode = 200 };
            data.ResponseData.Body = Encoding.UTF8.GetBytes("{\"token\":\"abc123\"}");
            data.ResponseData.CharacterSet = "utf-8";
            // Builds a fresh evaluator on every call over the same three validations and the same
            // ExecutionData, so each call's results are written to data. ParseValidationRule runs
            // before Validate.
            bool Validate(string rule, byte type = 2)
            {
                var evaluator = new ValidationEvaluator { DefaultSuccessStatusCodes = new List<int> { 200 }, ProjectValidations = new List<Validation> { status, token, missing }, ExecutionData = data, ValidationType = type, ValidationRule = rule };
                evaluator.ParseValidationRule();
                return evaluator.Validate(0);
            }

            // Rules join validation Ids with operators. With status and token passing and missing
            // failing, & needs both, | needs either, and ! negates a passing status. The $ case
            // only shows that a passing and a failing operand give true.
            Assert.True(Validate(status.Id + "&" + token.Id));
            Assert.False(Validate(status.Id + "&" + missing.Id));
            // Expects only the latest call's two results, status then missing, in rule order; the
            // first call's entries are not kept alongside them.
            Assert.Equal(new[] { true, false }, data.ValidationResults.Select(x => x.Successful));
            Assert.True(Validate(missing.Id + "|" + token.Id));
            Assert.True(Validate(status.Id + "$" + missing.Id));
            Assert.False(Validate("!" + status.Id));
            // An Id in another letter case is the same validation, and one that no validation has
            // fails the rule (both left text that the operators never reduced, and Validate hung).
            bool? ValidateInTime(string rule)
            {
                // Runs the check on a task with a 5-second limit. On a hang the result is null,
                // which fails both Assert.True and Assert.False instead of blocking the test run.
                var run = Task.Run(() => Validate(rule));
                return run.Wait(5000) ? run.Result : null;
            }
            // Only the first Id's letter case differs from the stored Id, so the rule still comes
            // to status & token.
            Assert.True(ValidateInTime(status.Id.ToUpperInvariant() + "&" + token.Id));
            // A fresh Guid matches no validation, so the rule must come out false rather than
            // hang.
            Assert.False(ValidateInTime(status.Id + "&" + Guid.NewGuid()));
            // Without a rule the status code decides, and type 1 inverts it.
            data.StatusCode = 404;
            // 404 is not among the default success codes, which hold only 200, so type 0 fails and
            // type 1 passes.
            Assert.False(Validate(string.Empty, 0));
            Assert.True(Validate(string.Empty, 1));
            // A request with no response fails whatever the rule.
            data.StatusCode = null;
            // A null status with an error message stands for no response. Type 1, which passed at
            // 404, now fails.
            data.ErrorMessage = "refused";
            Assert.False(Validate(string.Empty, 1));
        }

        /// <summary>
        /// Both managers share one CurrentProject, so items created through the item manager belong
        /// to the project the facts fill with chainings and parameters.
        /// </summary>
        private static (Project Project, ProjectItemManager Items) NewProject()
        {
            var manager = new ProjectManager { DefaultEncoding = "utf-8", DefaultTimeout = 30 };
            manager.CreateNewProject();
            return (manager.CurrentProject, new ProjectItemManager { CurrentProject = manager.CurrentProject });
        }

        private static ProjectItem NewItem(ProjectItemManager items, string url)
        {
            // The new item is left in items.ProjectItem and is not added to project.ProjectItems;
            // the run fact adds its items itself.
            items.CreateNewProjectItem();
            items.ProjectItem.Url = url;
            return items.ProjectItem;
        }

        [Fact]
        public void ChainingTakesValuesFromThePreviousResponse()
        {
            var (project, items) = NewProject();
            // Chainings are referenced in URLs by Id in braces, as {c1}. c1 reads $.token from the
            // previous JSON body, giving abc123.
            project.Chainings.Add(new Chaining { Id = "c1", Name = "token", Type = "responsebodyjsonpath", ItemName = "$.token" });
            // The previous response stores the header as x-id, so the lookup of X-Id must ignore
            // case. The regex group then turns id-7 into 7.
            project.Chainings.Add(new Chaining { Id = "c2", Name = "id", Type = "responseheader", ItemName = "X-Id", Regex = "id-(\\d+)" });
            // $.none is absent from the body, so c3's value is empty, which is what StopOnEmpty
            // acts on below.
            project.Chainings.Add(new Chaining { Id = "c3", Name = "gone", Type = "responsebodyjsonpath", ItemName = "$.none", ExecutionBehavior = (int)GlobalValues.ChainingBehavior.StopOnEmpty });
            var previous = new ChainingData
            {
                ResponseBody = Encoding.UTF8.GetBytes("{\"token\":\"abc123\"}"),
                ResponseEncoding = "utf-8",
                ResponseHeaders = new List<ExecutionHeader> { new ExecutionHeader { Name = "x-id", Value = "id-7" } }
            };
            var manager = new RequestDataManager { CurrentProject = project };
            manager.AddProjectData();
            manager.PreviousExecutionData = previous;
            manager.CurrentProjectItem = NewItem(items, "http://host/{c1}/{c2}");

            // AddItemData resolves the item's placeholders, and GetNextRequestData(0) builds the
            // first execution's request, whose URL must hold both values.
            Assert.True(manager.AddItemData(true));
            manager.GetNextRequestData(0);
            Assert.Equal("http://host/abc123/7", manager.ExecutionData.RequestData.Url);

            // An empty value stops a later execution, but not the first one.
            manager.CurrentProjectItem = NewItem(items, "http://host/{c3}");
            Assert.False(manager.AddItemData(true));
            Assert.True(manager.AddItemData(false));
        }

        [Fact]
        public void ParametersMultiplyTheExecutions()
        {
            var (project, items) = NewProject();
            // Two list parameters of 3 and 2 values give 3 × 2 = 6 executions for a URL that uses
            // both.
            project.DynamicParameters.Add(new DynamicParameter { Id = "p1", Name = "letter", DataType = "text", GenerationType = "list", ListValues = { "a", "b", "c" } });
            project.DynamicParameters.Add(new DynamicParameter { Id = "p2", Name = "sign", DataType = "text", GenerationType = "list", ListValues = { "x", "y" } });
            NewItem(items, "http://host/{p1}/{p2}");

            Assert.Equal(6, items.CalculateExecutionCount());
            var manager = new RequestDataManager { CurrentProject = project };
            manager.AddProjectData();
            manager.PreviousExecutionData = new ChainingData();
            manager.CurrentProjectItem = items.ProjectItem;
            manager.AddItemData(false);
            // Index 4 gives c/x, with the last parameter varying fastest: letter is 4 / 2 = 2 (c)
            // and sign is 4 % 2 = 0 (x).
            manager.GetNextRequestData(4);
            Assert.Equal("http://host/c/x", manager.ExecutionData.RequestData.Url);

            // A project header's parameter takes each execution's value, as a run prepares them.
            project.Headers.Add(new Header { Id = "h1", Name = "X-Sign", Value = "{p2}" });
            items.ProjectItem.IncludeProjectHeaders = true;
            // Each pass redoes the run's preparation. After index 1 the sign is y (1 % 2 = 1), and
            // the header must appear once, not once per AddProjectData.
            for (var index = 0; index < 2; index++)
            {
                manager.AddProjectData();
                manager.AddItemData(false);
                manager.GetNextRequestData(index);
            }
            Assert.Equal("y", manager.ExecutionData.RequestData.ItemHeaders.Single().Value);
        }

        [Fact]
        public async Task RunPausedInAPostActionGoesOnWithTheNextItem()
        {
            // The server records the requests it receives; the second item shows that the run
            // reached it after resuming.
            using var server = new TestServer();
            var (project, items) = NewProject();
            var first = NewItem(items, server.Url + "/first");
            // The post-action sleeps 5 seconds, which keeps the first item busy long enough to
            // cancel during it. /bin/sleep ties this fact to a Unix-like system.
            first.PostActions.Add(new PrePostAction { ActionPath = "/bin/sleep", ActionArguments = "5", ActionWorkingDirectory = _folder, ActionCondition = 1 });
            project.ProjectItems.Add(first);
            project.ProjectItems.Add(NewItem(items, server.Url + "/second"));
            // There is one execution per item, so the run makes exactly two requests if neither is
            // repeated.
            var manager = new ExecutionManager { ExecutingProject = project, ExecutingItems = project.ProjectItems.Select(x => new ExecutingItem { Id = x.Id, Name = x.Name, ExecutionCount = 1 }).ToList() };
            var resumeAt = (Item: 0, Execution: 0);
            // The manual-abort event reports where the run stopped, and those indices feed the
            // second start.
            manager.OnExecutionManualAbort += (_, e) => resumeAt = (e.ItemIndex, e.ExecutionIndex);

            // Paused while the first item's post-action runs, the run resumes after its executions.
            var run = manager.StartExecution(false, 0, 0);
            // Waits up to 100 × 100 ms for the first request, then one second more, so the cancel
            // lands while the post-action is still sleeping.
            for (var wait = 0; wait < 100 && server.Requests.Count == 0; wait++)
                await Task.Delay(100);
            await Task.Delay(1000);
            manager.CancelExecution();
            await run;
            // The second start passes true with the reported indices. The paths must show /first
            // only once, so the resumed run does not repeat it.
            await manager.StartExecution(true, resumeAt.Item, resumeAt.Execution);
            Assert.Equal(new[] { "/first", "/second" }, server.Paths());
        }

        [Fact]
        public void ProjectFileKeepsIdsAndShowsNames()
        {
            var serializer = new ProjectSerializer();
            // An empty string means success. The sample is read from Samples under the test
            // assembly's base directory.
            Assert.Equal(string.Empty, serializer.DeserializeProject(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Samples", "SampleProject.hmpr"), null));
            string file = Path.Combine(_folder, "copy.hmpr");
            // The project just read is written to the temp folder and read back, so the assertions
            // check what the serializer wrote.
            Assert.Equal(string.Empty, serializer.SerializeProject(file, false));
            Assert.Equal(string.Empty, serializer.DeserializeProject(file, null));

            Project project = serializer.CurrentProject;
            ProjectItem post = project.ProjectItems.Single(x => x.Name == "Post token");
            // The stored body holds the chaining's Id in braces, while the display body shows its
            // name, token.
            Assert.Contains("{" + project.Chainings.Single().Id + "}", post.RequestBody);
            Assert.Contains("{token}", post.DisplayRequestBody);
            // The items come back with execution orders 1, 2 and 3, and the single execution group
            // holds two of them.
            Assert.Equal(new[] { 1, 2, 3 }, project.ProjectItems.Select(x => x.ExecutionOrder));
            Assert.Equal(2, project.ExecutionGroups.Single().ExecutionItems.Count);
        }

        [Fact]
        public void ExecutionFilesReadBackWhatWasWritten()
        {
            var files = new ExecutionDataManager { ParentFolder = _folder };
            // The folders are made in order: main, execution, item, then the item's parent file,
            // which the read below finds at ExecutionFolder/item/item.hmparent.
            Assert.True(files.CreateMainFolder() && files.CreateExecutionFolder());
            files.CreateItemFolder("item");
            files.CreateItemParentFile("item");
            // ErrorMessage is left null here and must read back as an empty string.
            var data = new ExecutionData { Successful = true, ExecutionIndex = 1, StatusCode = 200, DisplayUrl = "http://host/", ExecutionTimeUtc = new DateTime(2024, 5, 6, 7, 8, 9) };
            data.RequestData.ItemHeaders = new List<Header>();
            data.RequestData.Headers.Add(new ExecutionHeader { Name = "Accept", Value = "*/*" });
            data.ResponseData.CharacterSet = "utf-8";
            // é takes two bytes in UTF-8, so the body is 6 bytes for 5 characters, and it must
            // round trip byte for byte.
            data.ResponseData.Body = Encoding.UTF8.GetBytes("héllo");
            data.ResponseData.BodySize = data.ResponseData.Body.Length;
            data.ResponseData.DisplayCookies.Add(new DisplayCookie { Name = "s", Value = "1", Expires = new DateTime(2030, 1, 2) });
            data.ValidationResults.Add(new ValidationResult { Name = "ok", Successful = true });
            files.ExecutionData = data;
            string child = files.GetNewChildFileName();
            files.WriteDataToParentFile(child);
            files.WriteDataToChildFile(child);
            // The writer is closed before the reader opens the files.
            files.CloseWriter();

            var rows = new List<ParentRowReadEventArgs>();
            var reader = new ExecutionDataManager();
            reader.ParentRowRead += (o, e) => rows.Add(e);
            reader.ReadAllDataFromParentFile(Path.Combine(files.ExecutionFolder, "item", "item.hmparent"));
            // The parent row names the child file without its extension.
            Assert.Equal(Path.GetFileNameWithoutExtension(child), rows.Single().ChildFile);
            Assert.True(reader.ReadDataFromChildFile(child));
            ExecutionData read = reader.ExecutionData;
            Assert.Equal(200, read.StatusCode);
            Assert.Equal(string.Empty, read.ErrorMessage);
            Assert.Equal("héllo", Encoding.UTF8.GetString(read.ResponseData.Body));
            Assert.Equal("Accept", read.RequestData.Headers.Single().Name);
            Assert.Equal(new DateTime(2030, 1, 2), read.ResponseData.DisplayCookies.Single().Expires);
            Assert.Equal(data.ExecutionTimeUtc, read.ExecutionTimeUtc);
            Assert.True(read.ValidationResults.Single().Successful);

            // The primary execution file round trips an item's status and counts. A null
            // MostRecentError reads back as an empty string.
            var execution = new ExecutionManager { ParentExecutionFolder = _folder };
            execution.CreateExecutionFolder();
            execution.ExecutedItems = new List<ExecutingItem> { new ExecutingItem { Id = "item", Name = "Item", ExecutionStatus = GlobalValues.ExecutionStatusEnum.FailedToPass, ExecutionCount = 3, CurrentExecutionCount = 3, FailedCount = 1 } };
            execution.WritePrimaryExecutionFile();
            Assert.True(execution.ReadPrimaryExecutionFile());
            ExecutingItem item = execution.ExecutedItems.Single();
            Assert.Equal((GlobalValues.ExecutionStatusEnum.FailedToPass, 3, 1, string.Empty), (item.ExecutionStatus, item.ExecutionCount, item.FailedCount, item.MostRecentError));

            // The summary manager writes its own primary file in a separate subfolder and must
            // read back the Id, Name and counts.
            var summary = new ExecutionInputOutputManager { ExecutionFolder = Directory.CreateDirectory(Path.Combine(_folder, "summary")).FullName, ExecutedItems = execution.ExecutedItems };
            summary.WritePrimaryExecutionFile();
            summary.ReadPrimaryExecutionFile();
            ExecutingItem summaryItem = summary.ExecutedItems.Single();
            Assert.Equal(("item", "Item", 3, 1), (summaryItem.Id, summaryItem.Name, summaryItem.ExecutionCount, summaryItem.FailedCount));
        }

        [Fact]
        public async Task FailedRequestsKeepTheirErrorAndCancelledOnesStop()
        {
            // Port 0 lets the system pick a free port. The listener is started but never accepts
            // or answers, so requests to it wait until their timeout.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            ExecutionData NewData(string url)
            {
                var data = new ExecutionData();
                data.RequestData.Method = "GET";
                data.RequestData.Url = url;
                data.RequestData.Encoding = "utf-8";
                data.RequestData.Timeout = 1;
                return data;
            }
            try
            {
                var timedOut = NewData("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/");
                // A timeout still counts as a completed request: it sets the timeout message and
                // leaves StatusCode null.
                Assert.Equal(GlobalValues.RequestOutcomeEnum.Completed, await new HttpManager { ExecutionData = timedOut }.Execute(CancellationToken.None));
                Assert.Equal(Messages.requestTimeout, timedOut.ErrorMessage);
                Assert.Null(timedOut.StatusCode);

                // FreePort gives a port where the fact expects no listener, so the connection
                // fails and the error message is filled.
                var refused = NewData("http://127.0.0.1:" + TestServer.FreePort() + "/");
                await new HttpManager { ExecutionData = refused }.Execute(CancellationToken.None);
                Assert.False(string.IsNullOrEmpty(refused.ErrorMessage));

                // A lookup that cannot reach its server gives the callers' fallback, not the client's exception.
                Assert.Equal(string.Empty, new UpdateManager { Proxy = new Proxy { ProxyAddress = "http://127.0.0.1:" + TestServer.FreePort() } }.GetAvailableVersion());
                // ParseHtml reports an unreachable address as false rather than throwing.
                Assert.False(new RequestBodyBuilder { InternetAddress = "http://127.0.0.1:" + TestServer.FreePort() + "/", RequestEncoding = "utf-8", Timeout = 1 }.ParseHtml());

                var cancelled = NewData("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/");
                // An already-cancelled token gives Canceled, even against the silent listener that
                // would otherwise time out.
                Assert.Equal(GlobalValues.RequestOutcomeEnum.Canceled, await new HttpManager { ExecutionData = cancelled }.Execute(new CancellationToken(true)));
            }
            finally
            {
                // Stopping the listener in finally frees its port even when an assertion fails.
                silent.Stop();
            }
        }

        // A client certificate with its key in PKCS#12, password "secret" (openssl -legacy, as Mono reads it).
        private const string ClientPfx =
            "MIIFpQIBAzCCBW8GCSqGSIb3DQEHAaCCBWAEggVcMIIFWDCCAlcGCSqGSIb3DQEHBqCCAkgwggJEAgEAMIICPQYJKoZIhvcNAQcBMBwGCiqGSI"
            + "b3DQEMAQMwDgQI5m38OHRAek8CAggAgIICEFIELZ614jrth5zlylz5LR47lnq1/SYe4Wyk8dk+qIK6vGEa01RB5Uz1FfBhfUri5GYwJQslWZsT"
            + "AA/40GfnWiZsIY3hPmlAoBA3HNyExmDXw5Rb52Yg7FvEjpX3ak2kwLDKQ/cjzLEQE0GqDt0gEOyJc9cmokkE+rHRYhlOk4hUJNnBVCkw6TRKTJ"
            + "Azl6jPUOjgsOoFI0R0n2qK0BAJfjIB/RSpBjeGhYT6oG4KxVj46RpbU+T/mDWqNJpPZ3IMeIKx0PR9G77Lux6p58qr1/bWjis4R8rtXulOFqM6"
            + "iFZ8LGdEEgDvuy/WKTfLonGrh7sVh5Ku8WfxEOcJvdv4rNhqTT8Skszu0GyaOGOEF6uIZM8H7BctqNb4XUFZxRv5MruQTb4h7cuU0yHeQTErs9"
            + "s0cYkjNlQp6jzwkjLUE6bwag9p7H35FXuQC/TH685cJwbTtdcp1xE5c5YvXquWuTEKB9ZqfyYlIprjuq/+oA1BP0Zau0Ml9dI84FqMAdDGbSPE"
            + "z0yfu0QWfzP0J7xCKcmNQHf8PydiEPgUxjM2l+kpZA0vZR5tnzbLEvPKhR97zioYenAgOe1/NOX3PA5ByzOAjcOdjY7nEJBMblM72qVPbXZ8u9"
            + "KZsaH0yB39K+Eb4Rgsr7kDciqfvgRHuoK21p3EZ5OwZdi6Q26r9yxxxhq2GG5QucA1Y0EmBofteUk6eDCCAvkGCSqGSIb3DQEHAaCCAuoEggLm"
            + "MIIC4jCCAt4GCyqGSIb3DQEMCgECoIICpjCCAqIwHAYKKoZIhvcNAQwBAzAOBAg26OduFx8CrQICCAAEggKA8UzM2UuLxkqa5ESzqsRXXylEc9"
            + "kvGrRPqTlgHB8fb892zlvO09k7D1yE+ziMIWpkeiyqQjIZN2UY3xQxzH87o/OfkVLpmmsRO0UP5gBhS+YFPJC1TGTZ0PAQlXhRt9NTtuld0eYd"
            + "iQqytzu91bhh5xPZxABmzHRSfSHOUR6tOPWVFZSS3o1MH9bwCNqM9kKVc9EjpRQvQo3l3jE2kPV5h+D3PAluxPB7f9OWJT9OQSVmYwVJ/w8v3s"
            + "evyyABWJQ0MH84YRBfuKK+H9Aslnytcc85GmomO4mmu8gxYfYg1NcbsRDeuWaCWr0PS3NZH3xs7houfeQJ84y7xu7XE1I3jEadP1+cxgCcMahN"
            + "72BHL7FEB04sCZ2E1nHjJaqZACMHZ87A6hvAHLGi+EmVHRGbZMZ/OrRiDtZLCcm+B5Iiyjd0o0vYuT3iLt6dR3ANbHlZ/iJ+Fu800ZOMj6/yiV"
            + "LfZ2wJdNXppOl+230eOHTYNzsoW192siomb4zYsNVHA6amHuuYfOOGiof1qhfCbne4ERp5ksuhTm21pZTGMhyR3TOOWaRTzDFI0PrMZD5m6V5r"
            + "j0c1seYZeou6ayb8tMNIx29Td4UjQk7BNBNH9Vuwnlcl8EwdtPx/vzYedpfyTJa/I/J47XbCoMyxJniF/YIa8o3Y+s7U6AB+tg8+SuA89R5nw4"
            + "mjiv0D+FjfSwAOzqckhS6iKMmajBR5d8qe4oC1j/YrnZj7BGCWCSSNZ6RrpqPvGnidtuoyB9D6yaBz/s6yEgrwBda6STvgCi4joxro7dPgZ3hL"
            + "X0MrUJKhuQY8I5fscvGNj2dFo7XJ94PQZQ+feW0g8vfuAoESGUAMmyH5pzElMCMGCSqGSIb3DQEJFTEWBBR33yaxmlcRwFTwp2NPmscxg/poAD"
            + "AtMCEwCQYFKw4DAhoFAAQUiItwd1/X0neKTDfXkKi5SeDhKRgECF7DiWeeJZkK";

        [Fact]
        public void CertificateFilesAreReadWithTheirPassword()
        {
            // The base64 text is decoded into a .pfx file, so the manager reads the certificate
            // from disk.
            string pfx = Path.Combine(_folder, "client.pfx");
            File.WriteAllBytes(pfx, Convert.FromBase64String(ClientPfx));
            var manager = new CertificateManager();
            CertificateData data = manager.GetCertificateData(pfx, "secret");
            Assert.True(data.CertificateExists);
            Assert.Equal("CN=test client", data.CertificateSubject);
            // A wrong password yields CertificateExists false rather than an exception.
            Assert.False(manager.GetCertificateData(pfx, "wrong").CertificateExists);
            // Without a password the file is read as a single certificate.
            string cer = Path.Combine(_folder, "client.cer");
            // Exporting with X509ContentType.Cert writes only the public certificate, without its
            // private key.
            using (var certificate = new X509Certificate2(pfx, "secret"))
                File.WriteAllBytes(cer, certificate.Export(X509ContentType.Cert));
            // The thumbprint is a hash of the certificate itself, so both files must give the same
            // value.
            Assert.Equal(data.CertificateThumbprint, manager.GetCertificateData(cer, string.Empty).CertificateThumbprint);
        }
    }
}
