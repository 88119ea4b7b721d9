/*
 * Drives the Windows front end through its real forms: each test builds the main window or the
 * settings form, reaches private controls and handlers by name through the Field and Call helpers,
 * then checks menus, list contents, titles and saved settings. PrepareApplication runs before
 * every test, and Dispose clears the current project afterwards, because AppData is static and
 * shared by the tests in the "Windows" collection, which xUnit runs one after another. The
 * update-check theory starts a one-shot loopback listener and sends the check through it by
 * setting the proxy in the settings. It restores the proxy fields in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Engine;
using HttpMaster.Windows;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using Xunit;
using static HttpMaster.Tests.WindowsTestHelpers;

namespace HttpMaster.Tests
{
    /// <summary>
    /// The program's start as Program.Main does it (settings into AppData, the main window),
    /// with the settings in a folder of the test's own.
    /// </summary>
    [Collection("Windows")]
    public class WindowsStartTests : IDisposable
    {
        /// <summary>
        /// The path is resolved from the test output folder, so the Samples folder must sit next to
        /// the test assembly.
        /// </summary>
        private readonly string _sampleProject = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Samples", "SampleProject.hmpr");

        public WindowsStartTests()
        {
            PrepareApplication();
        }

        public void Dispose()
        {
            // Without this, a project opened by one test would still be current when the next test
            // starts, since AppData is static.
            AppData.CurrentProject = null;
        }

        private static Delegate MenuClickHandler(AppToolStripMenuItem menuItem)
        {
            // Fetches the member named MenuClickEvent through the Field helper; tests use its
            // presence, and its Method.Name, to see how an entry is wired.
            return Field<Delegate>(menuItem, nameof(AppToolStripMenuItem.MenuClickEvent));
        }

        [Fact]
        public void StartShowsTheJoinedMenusAndTheListAndSavesTheSettingsAtExit()
        {
            var mainForm = ShowMainForm(null);

            var menuStrip = Field<MenuStrip>(mainForm, "mainMenuStrip");
            Assert.Equal(new[] { "&File", "&Project", "&Run", "&Tools", "&Window", "&Help" }, menuStrip.Items.Cast<ToolStripItem>().Select(x => x.Text));
            var fileMenu = (ToolStripMenuItem)menuStrip.Items[0];
            // Entries named from "recent" on are left out, and OfType drops separators and other
            // item kinds, so the count of 12 covers only the remaining AppToolStripMenuItem
            // entries.
            var fileEntries = fileMenu.DropDownItems.OfType<AppToolStripMenuItem>().Where(x => !x.Name.StartsWith("recent", StringComparison.Ordinal)).ToList();
            Assert.Equal(12, fileEntries.Count);
            Assert.All(fileEntries, x => Assert.NotNull(MenuClickHandler(x)));
            Assert.Equal("MenuSaveProject", MenuClickHandler(Field<AppToolStripMenuItem>(mainForm, "saveProjectMenu")).Method.Name);
            Assert.Equal(7, Field<ListView>(mainForm, "projectItemsListView").Columns.Count);
            // With no project open, the title is the application name alone.
            Assert.Equal(GlobalValuesName(), mainForm.Text);

            var settingsFile = new SettingsManager().GetSettingsFilePath();
            // The settings file is deleted before closing, so the last assertion can only pass if
            // closing the main form writes it again.
            File.Delete(settingsFile);
            mainForm.Close();

            Assert.StartsWith(TestSettingsFolder.Path, settingsFile);
            Assert.Contains("<MainListColumnWidths>", File.ReadAllText(settingsFile));
        }

        private static string GlobalValuesName() => HttpMaster.Global.GlobalValues.applicationName;

        [Fact]
        public void ProjectFileArgumentOpensTheProjectIntoTheList()
        {
            var mainForm = ShowMainForm(_sampleProject);

            Assert.Equal("Sample Project", AppData.CurrentProject.Name);
            var listView = Field<ListView>(mainForm, "projectItemsListView");
            // The list is expected in name order, whatever order the project keeps its items in.
            Assert.Equal(AppData.CurrentProject.ProjectItems.Select(x => x.Name).OrderBy(x => x), listView.Items.Cast<ListViewItem>().Select(x => x.Text));
            Assert.StartsWith("Sample Project - ", mainForm.Text);
            // Opening a project puts its file first in the recent list.
            Assert.Equal(_sampleProject, AppData.ApplicationSettings.RecentProjects.First());
            mainForm.Close();
        }

        [Fact]
        public void MissingProjectFileShowsItsErrorAndOpensNothing()
        {
            var messageTitles = new System.Collections.Generic.List<string>();
            // A message box raised while ShowMainForm runs would wait for a click. This WinForms
            // timer ticks on the UI thread inside that modal loop every 200 ms, records each box's
            // title and closes the box.
            var closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                // ToList copies the matches first, because closing a form changes
                // Application.OpenForms while it is being walked.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name.Contains("MessageBox")).ToList())
                {
                    messageTitles.Add(form.Text);
                    form.Close();
                }
            };
            closer.Start();

            var missingFile = Path.Combine(TestSettingsFolder.Path, "Missing.hmpr");
            var mainForm = ShowMainForm(missingFile);
            closer.Stop();

            // Exactly one message is expected for the missing file.
            Assert.Single(messageTitles);
            Assert.Null(AppData.CurrentProject);
            Assert.DoesNotContain(missingFile, AppData.ApplicationSettings.RecentProjects);
            Assert.Equal(0, Field<ListView>(mainForm, "projectItemsListView").Items.Count);
            mainForm.Close();
        }

        [Fact]
        public void EntriesFollowTheProjectAndTheSelectionAndTheirToolbarButtonsFollowThem()
        {
            var mainForm = ShowMainForm(null);
            Assert.False(Field<AppToolStripMenuItem>(mainForm, "saveProjectMenu").Enabled);
            mainForm.Close();

            mainForm = ShowMainForm(_sampleProject);
            var editItemMenu = Field<AppToolStripMenuItem>(mainForm, "editItemMenu");
            var editItemButton = Field<ToolStripItem>(mainForm, "editItemButton");
            Assert.True(Field<AppToolStripMenuItem>(mainForm, "saveProjectMenu").Enabled);
            Assert.False(editItemMenu.Enabled);
            Assert.False(editItemButton.Enabled);

            Field<ListView>(mainForm, "projectItemsListView").Items[0].Selected = true;
            // Selecting a row does not by itself refresh the entries. Calling the context menu's
            // Opening handler directly is what recomputes their Enabled state.
            Call(mainForm, "mainContextMenu_Opening", mainForm, new System.ComponentModel.CancelEventArgs());

            Assert.True(editItemMenu.Enabled);
            Assert.True(editItemButton.Enabled);
            // A selection is not enough for applying item changes; that entry stays disabled here.
            Assert.False(Field<AppToolStripMenuItem>(mainForm, "applyItemChangesMenu").Enabled);
            mainForm.Close();
        }

        [Fact]
        public void OptionsChangedInTheirPageReachTheSettings()
        {
            var closeOnDoubleClick = AppData.ApplicationSettings.CloseTabOnDoubleClick;
            using (var settingsForm = new SettingsForm { SelectedGroup = SettingsForm.CurlGroupIndex })
            {
                settingsForm.FillData();
                // Back to a page shown before (its fields leave the page shown last), then to the tabs page.
                var groups = Field<ListBox>(settingsForm, "groupListBox");
                groups.SelectedIndex = SettingsForm.TabsGroupIndex;
                groups.SelectedIndex = SettingsForm.CurlGroupIndex;
                groups.SelectedIndex = SettingsForm.TabsGroupIndex;
                var page = Field<Control>(settingsForm, "groupPanel");
                var checkBox = page.Controls[0].Controls.OfType<CheckBox>().Single(x => x.Text == "Close tab on double click");
                // The box is set to the opposite of the saved value, so the test passes whichever
                // value was stored before.
                checkBox.Checked = !closeOnDoubleClick;

                // Calling OkClick directly sets DialogResult without the form being shown modally.
                Call(settingsForm, "OkClick");

                Assert.Equal(DialogResult.OK, settingsForm.DialogResult);
            }

            Assert.Equal(!closeOnDoubleClick, AppData.ApplicationSettings.CloseTabOnDoubleClick);

            // Opened again on its last page, the form keeps its first pages in view.
            using (var settingsForm = new SettingsForm { SelectedGroup = SettingsForm.OpenApiGroupIndex })
            {
                settingsForm.FillData();
                settingsForm.Show();
                Application.DoEvents();
                var groups = Field<ListBox>(settingsForm, "groupListBox");
                // The list shows the last group selected while still scrolled to the top, with
                // TopIndex 0.
                Assert.Equal((SettingsForm.OpenApiGroupIndex, 0), (groups.SelectedIndex, groups.TopIndex));
            }
        }

        [Fact]
        public void OpenSampleProjectOpensTheShippedSample()
        {
            var mainForm = ShowMainForm(null);
            Call(mainForm, "MenuOpenSampleProject", mainForm, EventArgs.Empty);

            Assert.Equal(_sampleProject, AppData.CurrentProject.FileLocation);
            // The shipped sample holds three items.
            Assert.Equal(3, Field<ListView>(mainForm, "projectItemsListView").Items.Count);
            mainForm.Close();
        }

        /// <summary>
        /// The update server's address is fixed, so the settings' proxy points the check at a
        /// listener of the test, which answers every request with the given version.
        /// </summary>
        [Theory]
        [InlineData("1.2.0", true)]
        [InlineData("1.0.0", false)]
        [InlineData("", null)]
        public void CheckForUpdatesComparesTheServersVersionThroughTheProxy(string availableVersion, bool? updateAvailable)
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint to
            // build the proxy address.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            string requestLine = null;
            var server = System.Threading.Tasks.Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var reader = new StreamReader(stream);
                    // A request sent through a proxy starts with an absolute URI, which the last
                    // assertion checks. The loop then skips the headers up to the blank line that
                    // ends them.
                    requestLine = reader.ReadLine();
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }

                    // An empty version gets a 404, for which the check is expected to return null.
                    // Otherwise the body is the version itself; for "1.2.0" the header is
                    // Content-Length: 5.
                    var answer = availableVersion.Length == 0 ? "HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\n\r\n" : $"HTTP/1.1 200 OK\r\nContent-Length: {availableVersion.Length}\r\n\r\n{availableVersion}";
                    var bytes = System.Text.Encoding.ASCII.GetBytes(answer);
                    stream.Write(bytes, 0, bytes.Length);
                }
            });

            AppData.ApplicationSettings.ProxyAddress = "http://127.0.0.1:" + ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            AppData.ApplicationSettings.ProxyAuthenticationScheme = string.Empty;
            AppData.ApplicationSettings.ProxyEnabled = true;
            try
            {
                Assert.Equal(updateAvailable, UpdatesForm.IsUpdateAvailable());
                // Waiting up to five seconds lets the server task finish writing requestLine
                // before it is read.
                server.Wait(5000);
                Assert.StartsWith("GET http://www.updates.example/version.txt?", requestLine);
            }
            finally
            {
                // The listener is stopped and the proxy switched off even when an assertion fails,
                // so later tests are not sent to a closed port.
                listener.Stop();
                AppData.ApplicationSettings.ProxyEnabled = false;
                AppData.ApplicationSettings.ProxyAddress = string.Empty;
            }
        }
    }
}
