/*
 * Adds dynamic-data support on top of PrettyDataEditor: a valid shortcut raises OpenItemList with
 * the caret's pixel position and the kind of list to show. ShowDynamicDataList reaches the same
 * path by feeding synthetic key arguments into OnKeyDown. RenameItems rewrites the whole text
 * through DynamicDataFieldHelper while DisableChangeNotification is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Global;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components
{
    internal class PrettyDataDynamicEditor : PrettyDataEditor, IDynamicActionField
    {
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!DynamicDataFieldHelper.IsShortcutValid(e))
            {
                return;
            }
            // Ctrl+Shift+Space selects functions; any other combination that passed the shortcut
            // check selects variables.
            GlobalValues.DynamicDataTypeEnum dynamicDataType = e.Control && e.Shift && e.KeyCode == Keys.Space ? GlobalValues.DynamicDataTypeEnum.Function : GlobalValues.DynamicDataTypeEnum.Variable;
            if (OpenItemList != null)
            {
                var point = PointXFromPosition(SelectionStart);
                var linePos = PointYFromPosition(SelectionStart);
                OpenItemList?.Invoke(this, new OpenItemListEventArgs{CursorPosition = new System.Drawing.Point(point, linePos), DynamicDataType = dynamicDataType});
            }
            // The key press is suppressed whenever the shortcut is valid, even with no handler
            // attached, so the shortcut never types into the text.
            e.SuppressKeyPress = true;
        }

        public event EventHandler<OpenItemListEventArgs> OpenItemList;

        public List<RenamedDynamicDataItem> RenamedItems { get; set; }

        public bool DisableChangeNotification { get; set; }

        public void RenameItems()
        {
            if (!RenamedItems.Any())
            {
                return;
            }
            try
            {
                DisableChangeNotification = true;
                Text = DynamicDataFieldHelper.RenameItems(RenamedItems, Text);
            }
            finally
            {
                // Cleared in finally so the flag is reset even when the rename throws.
                DisableChangeNotification = false;
            }
        }

        public void ShowDynamicDataList(GlobalValues.DynamicDataTypeEnum dynamicDataType)
        {
            KeyEventArgs keyEventArgs = DynamicDataFieldHelper.PrepareKeyArguments(dynamicDataType);
            OnKeyDown(keyEventArgs);
        }
    }
}
