/*
 * Split button that turns a request into a curl command and then runs, copies or shows it.
 * Clicking the button part executes the command. The drop-down offers view and copy, plus an entry
 * that calls AppProcedures.OpenOptions(5). Every action goes through HandleCurlCommand, which
 * first asks the PrepareStarted listener to go ahead. Only then does it build the command from
 * Project, RequestItemId and ExecutionIndex, with the app's curl options and, when enabled, its
 * proxy.
 */
using System;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

internal class CurlButton : AppToolStripSplitButton
{
    private readonly AppToolStripMenuItem viewCommandSplitMenu;
    private readonly AppToolStripMenuItem copyCommandSplitMenu;
    private AppToolStripMenuItem manageOptionsSplitMenu;

    public CurlButton()
    {
        viewCommandSplitMenu = new AppToolStripMenuItem { Text = $"{FormStrings.viewCommand} ..." };
        viewCommandSplitMenu.MenuClickEvent += delegate
        {
            HandleCurlCommand(CreateType.View);
        };

        copyCommandSplitMenu = new AppToolStripMenuItem { Text = FormStrings.copyCommandToClipboard };
        copyCommandSplitMenu.MenuClickEvent += delegate
        {
            HandleCurlCommand(CreateType.Copy);
        };

        manageOptionsSplitMenu = new AppToolStripMenuItem { Text = $"{FormStrings.manageCurlOptions} ..." };
        manageOptionsSplitMenu.MenuClickEvent += delegate
        {
            AppProcedures.OpenOptions(5);
        };

        DropDownItems.AddRange([viewCommandSplitMenu, copyCommandSplitMenu, new ToolStripSeparator(), manageOptionsSplitMenu]);

        Image = Icons.GetImageFromResourceIcon("createCurlSelected");
        ToolTipText = string.Empty;

        ButtonClickEvent += (_, _) =>
        {
            HandleCurlCommand(CreateType.Execute);
        };
    }

    public Project Project { get; set; }
    public string RequestItemId { get; set; }
    public int ExecutionIndex { get; set; }

    public event EventHandler<CurlCommandEventArgs> PrepareStarted;

    private string PrepareCurlCommand()
    {
        // The button is the request window's, whose requests leave out commented rows.
        var manager = new CurlManager { HandleComments = true };

        AppProcedures.PrepareCurlOptions(manager);

        manager.ExecutingProject = Project;

        if (AppData.ApplicationSettings.ProxyEnabled)
        {
            manager.Proxy = AppProcedures.CreateProxyObject();
        }

        return manager.CreateCurlCommand(RequestItemId, ExecutionIndex);
    }

    private void HandleCurlCommand(CreateType createType)
    {
        // Without a PrepareStarted subscriber, no command is built or used.
        if (PrepareStarted == null)
        {
            return;
        }

        var e = new CurlCommandEventArgs();

        PrepareStarted(this, e);

        // A listener that leaves Successful false cancels the action before the command is built.
        if (!e.Successful)
        {
            return;
        }

        var commandText = PrepareCurlCommand();

        // A blank or whitespace command ends the action with nothing run, copied or shown.
        if (string.IsNullOrWhiteSpace(commandText))
        {
            return;
        }

        if (createType == CreateType.Execute)
        {
            // The command text is passed to cmd.exe as its arguments, started in the user's
            // working folder.
            var manager = new ProcessManager
            {
                ProcessFile = "cmd.exe",
                WorkingDirectory = InputOutputUtils.GetUserWorkingFolder(),
                Arguments = commandText
            };
            manager.Open();
        }

        if (createType == CreateType.Copy)
        {
            Clipboard.SetText(commandText);
        }

        if (createType == CreateType.View)
        {
            // Shown modally; the using statement disposes the form once the dialog closes.
            using var form = new TextDataForm();
            form.Text = FormStrings.curlCommand;
            form.TextData = commandText;
            form.ShowDialog();
        }
    }
    
    /// <summary>
    /// The three actions HandleCurlCommand can take with the built command.
    /// </summary>
    private enum CreateType
    {
        Execute,
        Copy,
        View
    }
}
