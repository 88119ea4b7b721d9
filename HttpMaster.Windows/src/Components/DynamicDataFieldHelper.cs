using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Global;

namespace HttpMaster.Windows.Components;

/// <summary>
/// Contains <see cref="IDynamicActionField" /> implementations shared procedures.
/// </summary>
internal static class DynamicDataFieldHelper
{
    /// <summary>
    /// Prepares arguments for any dynamic data type.
    /// </summary>
    /// <returns>Key arguments with shortcut for a specified dynamic data type.</returns>
    public static KeyEventArgs PrepareKeyArguments(GlobalValues.DynamicDataTypeEnum dynamicDataType)
    {
        // Chaining types use Ctrl+Shift+Space. Every other type uses Ctrl+Space.
        return dynamicDataType switch
        {
            GlobalValues.DynamicDataTypeEnum.Chaining or
            GlobalValues.DynamicDataTypeEnum.ValidationChaining =>
                new KeyEventArgs(Keys.Control | Keys.Shift | Keys.Space), // chaining shortcut
            _ => new KeyEventArgs(Keys.Control | Keys.Space) // any other shortcut
        };
    }

    /// <summary>
    /// Indicates whether provided key arguments have proper shortcut combination.
    /// </summary>
    /// <returns><c>true</c> if proper shortcut has been found; otherwise <c>false</c>.</returns>
    public static bool IsShortcutValid(KeyEventArgs keys)
    {
        // The second pattern also matches Ctrl+Shift+Space, so both shortcuts pass here.
        return keys is { Control: true, Shift: true, KeyCode: Keys.Space } ||
               keys is { Control: true, KeyCode: Keys.Space };
    }

    /// <summary>
    /// Renames {name} placeholders without regard to case. Names go through unique intermediate
    /// GUIDs, so swaps and chains such as a→b, b→a cannot rewrite a value twice.
    /// </summary>
    public static string RenameItems(List<RenamedDynamicDataItem> renamedItems, string currentValue)
    {
        string returnValue = currentValue;
        
        // first pass - to intermediate names
        foreach (var renamedItem in renamedItems)
        {
            renamedItem.IntermediateName = Guid.NewGuid().ToString();

            returnValue = Regex.Replace(returnValue, Regex.Escape($"{{{renamedItem.OriginalName}}}"),
                $"{{{renamedItem.IntermediateName}}}", RegexOptions.IgnoreCase);
        }

        // second pass - to new names
        foreach (var renamedItem in renamedItems)
        {
            returnValue = Regex.Replace(returnValue, Regex.Escape($"{{{renamedItem.IntermediateName}}}"),
                $"{{{renamedItem.NewName}}}", RegexOptions.IgnoreCase);
        }

        return returnValue;
    }
}
