using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HttpMaster.Engine;
using HttpMaster.Windows;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using Xunit;

namespace HttpMaster.Tests
{
    /// <summary>
    /// W1: the program's start as Program.Main does it (settings into AppData, the main window),
    /// with the settings in a folder of the test's own.
    /// </summary>
    [Collection("Windows")]
    public class WindowsStartTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "hm_start_" + Guid.NewGuid().ToString("N"));
        private readonly string _previousDataFolder = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly string _sampleProject = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Samples", "SampleProject.hmpr");

        public WindowsStartTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _dataFolder);
            Program.PrepareApplication();
            AppData.ApplicationSettings.ShowWelcomeForm = false;
            AppData.ApplicationSettings.CheckUpdatesAtStartup = false;
            AppData.CurrentProject = null;
        }

        public void Dispose()
        {
            AppData.CurrentProject = null;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _previousDataFolder);
            if (Directory.Exists(_dataFolder))
            {
                Directory.Delete(_dataFolder, true);
            }
        }

        private static MainForm ShowMainForm(string projectFile)
        {
            var mainForm = new MainForm { StartupProjectFile = projectFile };
            mainForm.Show();
            Application.DoEvents();
            return mainForm;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static Delegate MenuClickHandler(AppToolStripMenuItem menuItem)
        {
            return Field<Delegate>(menuItem, nameof(AppToolStripMenuItem.MenuClickEvent));
        }

        [Fact]
        public void W1_StartShowsTheJoinedMenusAndTheListAndSavesTheSettingsAtExit()
        {
            var mainForm = ShowMainForm(null);

            var menuStrip = Field<MenuStrip>(mainForm, "mainMenuStrip");
            Assert.Equal(new[] { "&File", "&Project", "&Run", "&Tools", "&Window", "&Help" }, menuStrip.Items.Cast<ToolStripItem>().Select(x => x.Text));
            var fileMenu = (ToolStripMenuItem)menuStrip.Items[0];
            var fileEntries = fileMenu.DropDownItems.OfType<AppToolStripMenuItem>().Where(x => !x.Name.StartsWith("recent", StringComparison.Ordinal)).ToList();
            Assert.Equal(12, fileEntries.Count);
            Assert.All(fileEntries, x => Assert.NotNull(MenuClickHandler(x)));
            Assert.Equal("MenuSaveProject", MenuClickHandler(Field<AppToolStripMenuItem>(mainForm, "saveProjectMenu")).Method.Name);
            Assert.Equal(7, Field<ListView>(mainForm, "projectItemsListView").Columns.Count);
            Assert.Equal(GlobalValuesName(), mainForm.Text);

            mainForm.Close();

            var settingsFile = new SettingsManager().GetSettingsFilePath();
            Assert.StartsWith(_dataFolder, settingsFile);
            Assert.Contains("<MainListColumnWidths>", File.ReadAllText(settingsFile));
        }

        private static string GlobalValuesName() => HttpMaster.Global.GlobalValues.applicationName;

        [Fact]
        public void W1_ProjectFileArgumentOpensTheProjectIntoTheList()
        {
            var mainForm = ShowMainForm(_sampleProject);

            Assert.Equal("Sample Project", AppData.CurrentProject.Name);
            var listView = Field<ListView>(mainForm, "projectItemsListView");
            Assert.Equal(AppData.CurrentProject.ProjectItems.Select(x => x.Name).OrderBy(x => x), listView.Items.Cast<ListViewItem>().Select(x => x.Text));
            Assert.StartsWith("Sample Project - ", mainForm.Text);
            Assert.Equal(_sampleProject, AppData.ApplicationSettings.RecentProjects.First());
            mainForm.Close();
        }

        [Fact]
        public void W1_MissingProjectFileShowsItsErrorAndOpensNothing()
        {
            var messageTitles = new System.Collections.Generic.List<string>();
            var closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name.Contains("MessageBox")).ToList())
                {
                    messageTitles.Add(form.Text);
                    form.Close();
                }
            };
            closer.Start();

            var missingFile = Path.Combine(_dataFolder, "Missing.hmpr");
            var mainForm = ShowMainForm(missingFile);
            closer.Stop();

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
            typeof(MainForm).GetMethod("mainContextMenu_Opening", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(mainForm, new object[] { mainForm, new System.ComponentModel.CancelEventArgs() });

            Assert.True(editItemMenu.Enabled);
            Assert.True(editItemButton.Enabled);
            Assert.False(Field<AppToolStripMenuItem>(mainForm, "applyItemChangesMenu").Enabled);
            mainForm.Close();
        }
    }
}
