/*
 * Context menu of dynamic data actions for the associated field, in three groups split by
 * separators: insert or define a parameter, insert or define a chaining, and insert one of three
 * fixed token variables. CreateActions builds and wires the nine entries and must run before the
 * menu is shown. Insert entries focus the field and ask it, as an IDynamicActionField, to open its
 * list as if the shortcut had been typed. Define entries pass the click on through DefineParameter
 * or DefineChaining. Token entries insert their literal text through InsertText.
 */
using System;
using System.Windows.Forms;
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

internal sealed class DynamicDataToolStrip : BaseActionToolStrip
{
    public event EventHandler DefineParameter;
    public event EventHandler DefineChaining;

    private AppToolStripMenuItem _parameterMenu;
    private AppToolStripMenuItem _parameterDefineMenu;
    private AppToolStripMenuItem _chainingMenu;
    private AppToolStripMenuItem _chainingDefineMenu;
    private AppToolStripMenuItem _insertAuthorizationCodeVariableMenu;
    private AppToolStripMenuItem _insertAccessTokenVariableMenu;
    private AppToolStripMenuItem _insertRefreshTokenVariableMenu;
    private ToolStripSeparator _parametersSeparator;
    private ToolStripSeparator _chainingsSeparator;

    public void CreateActions()
    {
        // The parameter and chaining entries show the same shortcuts, Ctrl+Space and
        // Ctrl+Shift+Space, that DynamicDataTextBox reacts to.
        _parameterMenu = new AppToolStripMenuItem
        {
            Text = FormStrings.insertDynamicParameter,
            Image = Icons.GetImageFromResourceIcon("parameter"),
            ShortcutKeys = Keys.Control | Keys.Space
        };

        _parameterDefineMenu = new AppToolStripMenuItem
        {
            Text = FormStrings.defineDynamicParameter,
            Image = Icons.GetImageFromResourceIcon("parameterDefine")
        };

        _chainingMenu = new AppToolStripMenuItem
        {
            Text = FormStrings.insertChaining,
            Image = Icons.GetImageFromResourceIcon("chaining"),
            ShortcutKeys = Keys.Control | Keys.Shift | Keys.Space
        };

        _chainingDefineMenu = new AppToolStripMenuItem
        {
            Text = FormStrings.defineChaining,
            Image = Icons.GetImageFromResourceIcon("chainingDefine")
        };

        _insertAuthorizationCodeVariableMenu = new AppToolStripMenuItem
        {
            Text = FormStrings.insertAuthorizationCodeVariable,
            Image = Icons.GetImageFromResourceIcon("oauth")
        };

        _insertAccessTokenVariableMenu = new AppToolStripMenuItem
        {
            Text = FormStrings.insertAccessTokenVariable,
            Image = Icons.GetImageFromResourceIcon("oauth")
        };

        _insertRefreshTokenVariableMenu = new AppToolStripMenuItem
        {
            Text = FormStrings.insertRefreshTokenVariable,
            Image = Icons.GetImageFromResourceIcon("oauth")
        };

        _parametersSeparator = new ToolStripSeparator();
        _chainingsSeparator = new ToolStripSeparator();

        _chainingMenu.MenuClickEvent += ChainingMenuOnMenuClickEvent;
        // Define entries forward the click with the menu item as sender and do nothing when no one
        // subscribes.
        _chainingDefineMenu.MenuClickEvent += (sender, args) => { DefineChaining?.Invoke(sender, args); };
        _parameterMenu.MenuClickEvent += ParameterMenuOnMenuClickEvent;
        _parameterDefineMenu.MenuClickEvent += (sender, args) => { DefineParameter?.Invoke(sender, args); };
        _insertAuthorizationCodeVariableMenu.MenuClickEvent += InsertAuthorizationCodeVariableMenuHandler;
        _insertAccessTokenVariableMenu.MenuClickEvent += InsertAccessTokenVariableMenHandler;
        _insertRefreshTokenVariableMenu.MenuClickEvent += InsertRefreshTokenVariableMenHandler;

        // Added in display order; the separators divide the parameter, chaining and token groups.
        Items.Add(_parameterMenu);
        Items.Add(_parameterDefineMenu);
        Items.Add(_parametersSeparator);
        Items.Add(_chainingMenu);
        Items.Add(_chainingDefineMenu);
        Items.Add(_chainingsSeparator);
        Items.Add(_insertAuthorizationCodeVariableMenu);
        Items.Add(_insertAccessTokenVariableMenu);
        Items.Add(_insertRefreshTokenVariableMenu);
    }

    private void InsertAccessTokenVariableMenHandler(object sender, EventArgs e)
    {
        // Inserted verbatim at the caret, or over the field's selection if there is one.
        var expression = "{hm-access-token}";
        InsertText(expression);
    }

    private void InsertAuthorizationCodeVariableMenuHandler(object sender, EventArgs e)
    {
        var expression = "{hm-authorization-code}";
        InsertText(expression);
    }

    private void InsertRefreshTokenVariableMenHandler(object sender, EventArgs e)
    {
        var expression = "{hm-refresh-token}";
        InsertText(expression);
    }

    private void ChainingMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
    {
        ShowDynamicDataList(HttpMaster.Global.GlobalValues.DynamicDataTypeEnum.Chaining);
    }

    private void ParameterMenuOnMenuClickEvent(object sender, EventArgs eventArgs)
    {
        ShowDynamicDataList(HttpMaster.Global.GlobalValues.DynamicDataTypeEnum.Parameter);
    }

    private void ShowDynamicDataList(HttpMaster.Global.GlobalValues.DynamicDataTypeEnum dynamicDataType)
    {
        // AssociatedActionField must implement IDynamicActionField, or this cast throws
        // InvalidCastException.
        var actionField = (IDynamicActionField)AssociatedActionField;
        
        // The field is focused first, as InsertText also does, before its list is opened.
        if (!actionField.IsFocused)
        {
            actionField.SetFocus();
        }

        actionField.ShowDynamicDataList(dynamicDataType);
    }
}
