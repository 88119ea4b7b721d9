/*
 * A menu item that raises MenuClickEvent and then the base click under a wait cursor, resetting
 * the cursor in a finally block. It also carries flags that the designer can set, all false by
 * default, for other code to read; none of them is read here.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    internal class AppToolStripMenuItem : ToolStripMenuItem
    {
        public event EventHandler MenuClickEvent;

        protected override void OnClick(EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Subscribers run before base.OnClick, so MenuClickEvent handlers finish before
                // ordinary Click handlers start.
                if (this.MenuClickEvent != null)
                {
                    this.MenuClickEvent(this, e);
                }
                base.OnClick(e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// DefaultValue(false) keeps the designer from writing the flag while it is false, and
        /// Browsable shows it in the property grid; the same holds for each flag below.
        /// </summary>
        [DefaultValue(false)]
        [Browsable(true)]
        public bool RequiresProject { get; set; }

        [DefaultValue(false)]
        [Browsable(true)]
        public bool RequiresSelectedMainTab { get; set; }

        [DefaultValue(false)]
        [Browsable(true)]
        public bool RequiresOpenedItem { get; set; }

        [DefaultValue(false)]
        [Browsable(true)]
        public bool RequiresOpenedDirtyItem { get; set; }

        [DefaultValue(false)]
        [Browsable(true)]
        public bool RequiresSelectedItem { get; set; }

        [DefaultValue(false)]
        [Browsable(true)]
        public bool RequiresSingleSelectedItem { get; set; }

        [DefaultValue(false)]
        [Browsable(true)]
        public bool DefaultItem { get; set; }

        [DefaultValue(false)]
        [Browsable(true)]
        public bool RequiresProjectItems { get; set; }

        [DefaultValue(false)]
        [Browsable(true)]
        public bool RequiresDirtyTabs { get; set; }

        [DefaultValue(false)]
        [Browsable(true)]
        public bool SkipSubMenus { get; set; }

        [DefaultValue(false)]
        [Browsable(true)]
        public bool RequiresSavedProject { get; set; }
    }
}
