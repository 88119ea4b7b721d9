/*
 * A button that opens a context menu of actions for a request item when clicked. Each menu entry
 * relays its click through a matching public event, so the owner does the actual work; only the
 * help entry acts on its own by opening a help link. The menu is built once in the constructor and
 * reused. On every click, the apply-changes entry is enabled only when the attached item control
 * reports unsaved changes, so ItemControl must be set before the first click.
 */
using HttpMaster.Texts;
using HttpMaster.Windows.Controls;
using HttpMaster.Windows.Other;
using System;
using System.Windows.Forms;

namespace HttpMaster.Windows.Components
{
    internal class RequestItemContextButton : BaseButton
    {
        /// <summary>
        /// These events are raised with the clicked menu item as sender, not this button, and are
        /// skipped when nobody subscribes.
        /// </summary>
        public event EventHandler Execute;
        public event EventHandler ExecutePure;
        public event EventHandler OpenAsBasicRequest;
        public event EventHandler ApplyChanges;
        public event EventHandler CreateCurlCommand;

        /// <summary>
        /// The setter is public but the getter is private; OnClick reads IsDirty from it, so a null
        /// value there throws NullReferenceException.
        /// </summary>
        public ProjectItemControl ItemControl { private get; set; }

        private readonly ContextMenuStrip _actionStrip;
        /// <summary>
        /// Kept as a field, unlike the other entries, because OnClick toggles its Enabled state.
        /// </summary>
        private readonly AppToolStripMenuItem _applyChangesMenu;

        public RequestItemContextButton()
        {
            _actionStrip = new ContextMenuStrip();
            //execute    
            var executeMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.executeCurrentItem,
                ShortcutKeyDisplayString = FormStrings.executeCurrentItemShortcut
            };
            //execute pure
            var executePureMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.executePureCurrentItem,
                ShortcutKeyDisplayString = FormStrings.executePureCurrentItemShortcut
            };
            //open as basic request
            var openAsBasicMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.openItemAsBasicRequest,
                ShortcutKeyDisplayString = FormStrings.openItemAsBasicRequestShortcut
            };
            //curl command of the item
            var curlMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.prepareCurlCommand
            };
            //update request
            _applyChangesMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.applyRequestItemChanges,
                ShortcutKeyDisplayString = FormStrings.applyRequestItemChangesShortcut
            };
            //help
            var helpMenu = new AppToolStripMenuItem
            {
                Text = FormStrings.help
            };

            executeMenu.MenuClickEvent += delegate (object sender, EventArgs args)
            {
                Execute?.Invoke(sender, args);
            };
            executePureMenu.MenuClickEvent += delegate (object sender, EventArgs args)
            {
                ExecutePure?.Invoke(sender, args);
            };
            openAsBasicMenu.MenuClickEvent += delegate (object sender, EventArgs args)
            {
                OpenAsBasicRequest?.Invoke(sender, args);
            };
            curlMenu.MenuClickEvent += delegate (object sender, EventArgs args)
            {
                CreateCurlCommand?.Invoke(sender, args);
            };
            _applyChangesMenu.MenuClickEvent += delegate (object sender, EventArgs args)
            {
                ApplyChanges?.Invoke(sender, args);
            };
            helpMenu.MenuClickEvent += delegate
            {
                // Falls back to tab index 0 when no project item tab is selected, so the help link
                // still gets an index.
                var selectedTab = AppData.SelectedProjectItemTab.HasValue ? AppData.SelectedProjectItemTab.Value : 0;
                AppProcedures.OpenHelpLink(typeof(MainForm), selectedTab);
            };

            // The separators split the menu into groups: the two execute actions, the
            // basic-request and curl views, apply changes, and help.
            _actionStrip.Items.Add(executeMenu);
            _actionStrip.Items.Add(executePureMenu);
            _actionStrip.Items.Add(new ToolStripSeparator());
            _actionStrip.Items.Add(openAsBasicMenu);
            _actionStrip.Items.Add(curlMenu);
            _actionStrip.Items.Add(new ToolStripSeparator());
            _actionStrip.Items.Add(_applyChangesMenu);
            _actionStrip.Items.Add(new ToolStripSeparator());
            _actionStrip.Items.Add(helpMenu);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            this.SetToolTip(FormStrings.executeItemButtonToolTip);
            this.SetButtonImage("executeCurrent");
        }

        protected override void OnClick(EventArgs e)
        {
            // Recomputed on each click so the entry matches the dirty state at the moment the menu
            // opens.
            _applyChangesMenu.Enabled = ItemControl.IsDirty;
            this.ShowActionMenu(_actionStrip);

            // The base Click event is raised only after the menu has been shown.
            base.OnClick(e);
        }
    }
}
