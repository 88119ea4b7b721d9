using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using HttpMaster.Windows;
using HttpMaster.Windows.Other;
using Newtonsoft.Json.Linq;

namespace HttpMaster.Tests
{
    /// <summary>
    /// The Windows program keeps its settings in the user's data folder; the tests keep theirs in a
    /// folder of the run. It is set once, as the test assembly loads, so no test changes the
    /// environment while another one starts a process.
    /// </summary>
    internal static class TestSettingsFolder
    {
        internal static readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "hm_tests_" + Guid.NewGuid().ToString("N"));

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Initialize()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path);
        }
    }

    /// <summary>
    /// Serves the sample project's paths on 127.0.0.1 and records each request: /items answers a
    /// token, /echo the body, /missing 404, /slow after a wait, any other path its path; each
    /// answer sets a cookie. With RequireAuthentication a request without credentials gets 401.
    /// </summary>
    internal sealed class TestServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public TestServer()
        {
            Url = "http://127.0.0.1:" + FreePort();
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            Task.Run(Serve);
        }

        public string Url { get; }

        public bool RequireAuthentication { get; set; }

        public List<(string Method, string Path, string Body, string Credentials, string Test, string Cookie, DateTime Time)> Requests { get; } = new();

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                HttpListenerRequest request = context.Request;
                HttpListenerResponse response = context.Response;
                string body = new StreamReader(request.InputStream).ReadToEnd();
                string authorization = request.Headers["Authorization"];
                if (RequireAuthentication && authorization == null)
                {
                    response.StatusCode = 401;
                    response.AddHeader("WWW-Authenticate", "Basic realm=\"test\"");
                    response.Close();
                    continue;
                }
                string credentials = authorization == null ? null : Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6)));
                string path = request.Url.AbsolutePath;
                lock (Requests)
                {
                    Requests.Add((request.HttpMethod, path, body, credentials, request.Headers["X-Test"], request.Headers["Cookie"], DateTime.Now));
                }
                string reply = path switch
                {
                    "/items" => "{\"token\":\"abc123\"}",
                    "/echo" => "{\"body\":" + JValue.CreateString(body).ToString(Newtonsoft.Json.Formatting.None) + "}",
                    _ => "{\"path\":\"" + path + "\"}"
                };
                _ = Task.Run(async () =>
                {
                    if (path == "/slow")
                    {
                        await Task.Delay(3000);
                    }
                    response.StatusCode = path == "/missing" ? 404 : 200;
                    response.ContentType = "application/json";
                    response.AppendHeader("Set-Cookie", "session=abc123; Path=/");
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    try
                    {
                        response.OutputStream.Write(bytes, 0, bytes.Length);
                        response.Close();
                    }
                    catch (Exception)
                    {
                        // The client gave up waiting.
                    }
                });
            }
        }

        public List<string> Paths()
        {
            lock (Requests)
            {
                return Requests.Select(x => x.Path).ToList();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }

    /// <summary>
    /// The Windows tests' ways in: the main window shown as the program shows it, its handlers and
    /// fields reached by name, and dialogs answered from a timer as a user would answer them.
    /// </summary>
    internal static class WindowsTestHelpers
    {
        /// <summary>
        /// Errors thrown while a dialog was answered; the test's Dispose reports them.
        /// </summary>
        private static readonly List<Exception> DialogErrors = new List<Exception>();

        /// <summary>
        /// The settings as Program.Main loads them, without the welcome form, the update check or
        /// an open project.
        /// </summary>
        internal static void PrepareApplication()
        {
            // As the program starts: without visual styles Mono's lists do not lay out their groups.
            Application.EnableVisualStyles();
            Program.PrepareApplication();
            AppData.ApplicationSettings.ShowWelcomeForm = false;
            AppData.ApplicationSettings.CheckUpdatesAtStartup = false;
            AppData.CurrentProject = null;
        }

        internal static MainForm ShowMainForm(string projectFile, List<Form> forms = null)
        {
            var mainForm = new MainForm { StartupProjectFile = projectFile };
            forms?.Add(mainForm);
            mainForm.Show();
            Application.DoEvents();
            return mainForm;
        }

        /// <summary>
        /// Disposes the test's forms and hands back the errors of the dialogs it answered.
        /// </summary>
        internal static List<Exception> DisposeForms(IEnumerable<Form> forms)
        {
            var errors = DialogErrors.ToList();
            DialogErrors.Clear();
            foreach (var form in forms.Where(x => !x.IsDisposed).ToList())
            {
                form.Dispose();
            }
            return errors;
        }

        internal static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length).Invoke(owner, args);
        }

        internal static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        internal static IEnumerable<Control> AllControls(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));
        }

        /// <summary>
        /// Runs the action on the first visible form of the type once it shows (a modal dialog
        /// opened by the code under test); the action usually ends the dialog.
        /// </summary>
        internal static void WhenShown<T>(Action<T> action) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (form == null)
                {
                    return;
                }
                timer.Stop();
                timer.Dispose();
                try
                {
                    action(form);
                }
                catch (Exception exception)
                {
                    // The dialog is closed so the test goes on and reports the error.
                    DialogErrors.Add(exception);
                    form.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message box with the button of the text, and hands back its text.
        /// </summary>
        internal static List<string> AnswerMessageBox(string buttonText, List<string> texts = null)
        {
            texts ??= new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name.Contains("MessageBox"));
                if (box == null)
                {
                    return;
                }
                timer.Stop();
                timer.Dispose();
                // Mono's message box draws its text, which it keeps in a field.
                texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box));
                AllControls(box).OfType<Button>().First(x => x.Text.Replace("&", string.Empty) == buttonText).PerformClick();
            };
            timer.Start();
            return texts;
        }
    }
}
