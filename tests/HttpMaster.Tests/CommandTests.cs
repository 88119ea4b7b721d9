/*
 * Each test copies the sample project with its address rewritten to a fresh local server and runs
 * the console executable under Mono as a child process, passing name:value arguments. It then
 * checks the process's standard output, the requests the server recorded, and the files the run
 * left behind. xUnit creates a new instance for each test, so every test gets its own server,
 * temporary folder and project file, and Dispose removes the server and the folder again. The
 * nested proxy answers proxied requests itself, so a project aimed at a host that does not exist
 * can still run through it.
 */
using System.Diagnostics;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using HttpMaster.Global;
using HttpMaster.Texts;
using Newtonsoft.Json.Linq;
using Xunit;

namespace HttpMaster.Tests
{
    /// <summary>
    /// Runs the console program as a user does, on the shipped sample project pointed at a local
    /// listener: Get items, Post token (chains the token of the first), Missing page (fails).
    /// </summary>
    public class CommandTests : IDisposable
    {
        /// <summary>
        /// Created per test instance, so its request list holds only this test's runs.
        /// </summary>
        private readonly TestServer _server = new TestServer();
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so every test instance gets a
        /// distinct folder name.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "hmtest_" + Guid.NewGuid().ToString("N"));
        private readonly string _project;

        public CommandTests()
        {
            Directory.CreateDirectory(_folder);
            // The project must be written after the server starts, because its URL carries the
            // port the server picked.
            _project = WriteProject(_server.Url);
        }

        public void Dispose()
        {
            _server.Dispose();
            // The delete is recursive, so it also removes the out folder, reports and logs that
            // the runs wrote.
            Directory.Delete(_folder, true);
        }

        private string WriteProject(string url)
        {
            // Every occurrence of the sample's fixed address is replaced, so all items reach the
            // test server; calling this again overwrites the same project file.
            string sample = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Samples", "SampleProject.hmpr"));
            string file = Path.Combine(_folder, "project.hmpr");
            File.WriteAllText(file, sample.Replace("http://127.0.0.1:5000", url));
            return file;
        }

        /// <summary>
        /// Out(string.Empty) gives the out folder itself, which some tests check for existence.
        /// </summary>
        private string Out(string name) => Path.Combine(_folder, "out", name);

        private string Run(params string[] args)
        {
            // Each argument is wrapped in quotes so paths and values with spaces reach the program
            // as one argument.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HttpMaster.Command.exe") + "\" " + string.Join(" ", args.Select(x => "\"" + x + "\"")))
            {
                RedirectStandardOutput = true,
                UseShellExecute = false,
                WorkingDirectory = _folder
            };
            // The variable is set on the start info, so only the child process sees it, not the
            // test process.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using var process = Process.Start(start);
            // Standard output is read to its end before waiting; waiting first could block if the
            // child fills the pipe. Standard error is not redirected.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        [Fact]
        public void RunsEveryItemChainsAndWritesTheExecutionFile()
        {
            // A single run with no group sends every item once.
            string output = Run("execute:" + _project, "output:" + Out("run.hmex"));

            Assert.Contains(string.Format(CommandLineStrings.executionStart, "Missing page", 1), output);
            // The recorded order is arrival order, so this also checks that items run one after
            // another in project order.
            Assert.Equal(new[] { "GET /items", "POST /echo", "GET /missing" }, _server.Requests.Select(x => x.Method + " " + x.Path));
            // The second request's body carries the token that /items returned, which shows the
            // chained value was substituted.
            Assert.Contains("abc123", _server.Requests[1].Body);
            // The execution file is read as a zip archive, and the test counts its entries by
            // extension.
            using var archive = ZipFile.OpenRead(Out("run.hmex"));
            var names = archive.Entries.Select(x => x.FullName).ToList();
            Assert.Single(names, x => x.EndsWith(".hmprimary"));
            Assert.Equal(3, names.Count(x => x.EndsWith(".hmparent")));
            Assert.Equal(3, names.Count(x => x.EndsWith(".hmchild")));
        }

        [Fact]
        public void RunsOnlyTheGroupAndRejectsAnUnknownGroup()
        {
            // The main group takes in only the first two items, so /missing is never requested.
            Run("execute:" + _project, "output:" + Out("run.hmex"), "group:main");
            Assert.Equal(new[] { "/items", "/echo" }, _server.Requests.Select(x => x.Path));

            // An unknown group yields no items; the runner reports the error and writes no
            // execution file.
            string output = Run("execute:" + _project, "output:" + Out("other.hmex"), "group:nothing");
            Assert.Contains(CommandLineStrings.noProjectItemsError, output);
            Assert.False(File.Exists(Out("other.hmex")));
        }

        [Fact]
        public void WritesTheResultFileAsJsonOrXml()
        {
            // The overall status is false because the third item gets a 404 from the server.
            Run("execute:" + _project, "output:" + Out("run.hmex"), "result_file:" + Out("result.json"));
            var json = JObject.Parse(File.ReadAllText(Out("result.json")));
            Assert.False((bool)json["status"]);
            Assert.Equal(new[] { true, true, false }, json["items"].Select(x => (bool)x["status"]));
            // This checks the second validation of the first execution of the second item.
            Assert.Equal("token_echoed", (string)json["items"][1]["executions"][0]["validations"][1]["name"]);

            // The format value is given in capitals here; a new output name avoids the
            // keep-existing-file rule.
            Run("execute:" + _project, "output:" + Out("run2.hmex"), "result_file:" + Out("result.xml"), "result_format:XML");
            var xml = XDocument.Load(Out("result.xml"));
            Assert.Equal("execution_data", xml.Root.Name.LocalName);
            Assert.Equal(3, xml.Descendants("item").Count());
        }

        [Fact]
        public void WritesAReadablePdfReport()
        {
            // The report goes to a folder of its own that does not exist yet.
            string report = Path.Combine(_folder, "reports", "report.pdf");
            // The title and the complete form are both expected to show up in the report text.
            Run("execute:" + _project, "output:" + Out("run.hmex"), "report_file:" + report, "report_title:Nightly run", "report_form:complete");

            // With "-" as its output argument, pdftotext writes the text to standard output, which
            // Run2 returns.
            string text = Run2("pdftotext", report, "-");
            Assert.Contains("Nightly run", text);
            Assert.Contains("Post token", text);
            // This is the posted body with the chained token already in place, so the complete
            // form includes request bodies.
            Assert.Contains("{\"token\": \"abc123\"}", text);
        }

        /// <summary>
        /// There is no WaitForExit here; ReadToEnd returns once the tool closes its output.
        /// </summary>
        private static string Run2(string program, params string[] args)
        {
            var start = new ProcessStartInfo(program, string.Join(" ", args.Select(x => "\"" + x + "\""))) { RedirectStandardOutput = true, UseShellExecute = false };
            using var process = Process.Start(start);
            return process.StandardOutput.ReadToEnd();
        }

        [Fact]
        public void LogsTheProgressBesideTheExecutionFile()
        {
            // A bare output name: the execution file and the log go to the working folder.
            Run("execute:" + _project, "output:run.hmex", "logging:true");

            // Out is not used here, so nothing below the out folder is involved.
            Assert.True(File.Exists(Path.Combine(_folder, "run.hmex")));
            // The log name is built from the project file's name without its extension.
            string log = File.ReadAllText(Path.Combine(_folder, string.Format(GlobalValues.CommandLineLogFile, "project")));
            Assert.Contains(string.Format(CommandLineStrings.executionStart, "Get items", 1), log);
            Assert.Contains(string.Format(CommandLineStrings.executionCompleted, 0, 1), log);
        }

        [Fact]
        public void SendsCredentialsAndUsesTheProxy()
        {
            // Requests without an Authorization header now get a 401 challenge and are not
            // recorded, so only retried requests appear.
            _server.RequireAuthentication = true;
            // With encrypted_passwords:true the runner decrypts the given password, and the server
            // sees it in plain text.
            Run("execute:" + _project, "output:" + Out("run.hmex"), "username:alice", "password:" + EncryptionUtils.Encrypt("s3cret"), "encrypted_passwords:true");
            // Contains rather than Equal is used because every authenticated request records the
            // same pair.
            Assert.Contains("alice:s3cret", _server.Requests.Select(x => x.Credentials));

            using var proxy = new TestProxy();
            // The project now points at the reserved .test domain, so the proxy must answer in
            // place of the upstream host.
            WriteProject("http://upstream.test");
            Run("execute:" + _project, "output:" + Out("proxied.hmex"), "proxy:" + proxy.Url, "proxy_username:pu", "proxy_password:pp");
            // A proxied request line carries the absolute URL, and the proxy keeps only the method
            // and that URL before adding the decoded credentials.
            Assert.Contains("GET http://upstream.test/items pu:pp", proxy.Requests);
        }

        [Fact]
        public void KeepsOrOverwritesExistingFiles()
        {
            // The second run with the same output name keeps the first file and writes exactly one
            // extra file named run_ plus a suffix.
            Run("execute:" + _project, "output:" + Out("run.hmex"));
            Run("execute:" + _project, "output:" + Out("run.hmex"));
            Assert.Single(Directory.GetFiles(Out(string.Empty), "run_*.hmex"));

            // Overwriting replaces run.hmex, so two files remain; three runs of three items make
            // nine requests.
            Run("execute:" + _project, "output:" + Out("run.hmex"), "overwrite_output:true");
            Assert.Equal(2, Directory.GetFiles(Out(string.Empty), "*.hmex").Length);
            Assert.Equal(9, _server.Requests.Count);
        }

        [Fact]
        public void PrintsHelpAndStopsOnParameterErrors()
        {
            // Each of these runs stops at its parameter check.
            Assert.Contains(CommandLineStrings.help, Run("help"));
            Assert.Contains(CommandLineStrings.noParametersError, Run());
            // The output value must have the execution file extension; .txt is rejected.
            Assert.Contains(string.Format(CommandLineStrings.invalidValueError, "output", CommandLineStrings.executionFile), Run("execute:" + _project, "output:" + Out("run.txt")));
            // The project path does not exist, so the execute value is reported as invalid.
            Assert.Contains(string.Format(CommandLineStrings.invalidValueError, "execute", CommandLineStrings.projectFile), Run("execute:" + Out("none.hmpr"), "output:" + Out("run.hmex")));
            // A parameter name followed by an empty value is reported as missing its value.
            Assert.Contains(string.Format(CommandLineStrings.missingParameterValueError, "report_file"), Run("execute:" + _project, "output:" + Out("run.hmex"), "report_file:"));
            Assert.Contains(string.Format(CommandLineStrings.invalidValueError, "result_format", CommandLineStrings.value), Run("execute:" + _project, "output:" + Out("run.hmex"), "result_format:csv"));
            // None of the failed runs created the out folder or sent a request.
            Assert.False(Directory.Exists(Out(string.Empty)));
            Assert.Empty(_server.Requests);
        }

        /// <summary>
        /// A proxy on 127.0.0.1 that asks for Basic credentials, then answers every request itself
        /// and records "METHOD url user:password".
        /// </summary>
        internal sealed class TestProxy : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port, which is read back for the URL.
            /// </summary>
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);

            public TestProxy()
            {
                _listener.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)_listener.LocalEndpoint).Port;
                // The accept loop runs in the background without being awaited; Dispose ends it.
                Task.Run(Serve);
            }

            public string Url { get; }

            /// <summary>
            /// Writes are made under a lock on the list; tests read it after the child process has
            /// exited.
            /// </summary>
            public List<string> Requests { get; } = new();

            private async Task Serve()
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        // Stopping the listener makes this await throw, which ends the loop.
                        client = await _listener.AcceptTcpClientAsync();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    using (client)
                    using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                    {
                        var lines = new List<string>();
                        // Only the header lines are read, up to the first blank line; any request
                        // body is ignored.
                        for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
                        {
                            lines.Add(line);
                        }
                        string authorization = lines.FirstOrDefault(x => x.StartsWith("Proxy-Authorization: Basic ", StringComparison.OrdinalIgnoreCase));
                        // The default reply is a 407 challenge. Connection: close makes the client
                        // send its credentialed retry on a new connection.
                        string reply = "HTTP/1.1 407 Proxy Authentication Required\r\nProxy-Authenticate: Basic realm=\"proxy\"\r\nContent-Length: 0\r\nConnection: close\r\n\r\n";
                        if (authorization != null)
                        {
                            lock (Requests)
                            {
                                // lines[0] is the request line; Take(2) drops the protocol
                                // version. Substring(27) skips the 27 characters of
                                // "Proxy-Authorization: Basic " before the Base64 is decoded.
                                Requests.Add(string.Join(" ", lines[0].Split(' ').Take(2)) + " " + Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(27))));
                            }
                            // Content-Length 18 is the byte length of the JSON body that follows.
                            reply = "HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: 18\r\nConnection: close\r\n\r\n{\"token\":\"abc123\"}";
                        }
                        byte[] bytes = Encoding.ASCII.GetBytes(reply);
                        await client.GetStream().WriteAsync(bytes, 0, bytes.Length);
                    }
                }
            }

            public void Dispose()
            {
                // Stopping the listener makes the pending accept throw, so Serve returns.
                _listener.Stop();
            }
        }
    }
}
