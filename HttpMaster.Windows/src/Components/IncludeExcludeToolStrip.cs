/*
 * Adds Exclude and Include items to a tool strip and routes their clicks to the associated action
 * field's line include/exclude operation. CreateActions must run before the items exist or
 * respond. The shared handler identifies the clicked item by reference and maps it to an
 * ActionEnum value. TransformText then focuses the field if needed and calls IncludeExcludeLines
 * with true for include and false for exclude.
 */
using System;
using System.Windows.Forms;
using HttpMaster.Texts;

namespace HttpMaster.Windows.Components
{
    internal sealed class IncludeExcludeToolStrip : BaseActionToolStrip
    {
        private AppToolStripMenuItem _includeMenu;
        private AppToolStripMenuItem _excludeMenu;

        /// <summary>
        /// The shortcut strings are display text only, and no key handling is wired here. Exclude
        /// is added before Include, so it appears first on the strip.
        /// </summary>
        public void CreateActions()
        {
            _includeMenu = new AppToolStripMenuItem { Text = FormStrings.include, ShortcutKeyDisplayString = @"Ctrl+Shift+I" };
            _excludeMenu = new AppToolStripMenuItem { Text = FormStrings.exclude, ShortcutKeyDisplayString = @"Ctrl+Shift+E" };
            _includeMenu.MenuClickEvent += ActionMenuHandler;
            _excludeMenu.MenuClickEvent += ActionMenuHandler;
            Items.Add(_excludeMenu);
            Items.Add(_includeMenu);
        }

        private void ActionMenuHandler(object sender, EventArgs eventArgs)
        {
            if (sender == _includeMenu)
            {
                TransformText(ActionEnum.Include);
            }
            if (sender == _excludeMenu)
            {
                TransformText(ActionEnum.Exclude);
            }
        }

        private void TransformText(ActionEnum handleText)
        {
            if (!AssociatedActionField.IsFocused)
            {
                AssociatedActionField.SetFocus();
            }
            switch (handleText)
            {
                case ActionEnum.Include:
                    AssociatedActionField.IncludeExcludeLines(true);
                    break;
                case ActionEnum.Exclude:
                     AssociatedActionField.IncludeExcludeLines(false);
                     break;
            }
        }

        internal enum ActionEnum
        {
            Include,
            Exclude
        }
    }
}
