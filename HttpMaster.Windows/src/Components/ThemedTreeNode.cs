/*
 * A tree node that takes theme colours when made with no arguments; the constructor that takes
 * text only passes the text to the base.
 */
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components;

public class ThemedTreeNode : TreeNode
{
    #region Constructors
    public ThemedTreeNode()
    {
        if (ThemeProcedures.IsDefaultTheme())
            return;

        BackColor = ThemeProcedures.GetBackColor();
        ForeColor = ThemeProcedures.GetForeColor();
    }

    public ThemedTreeNode(string text) : base(text)
    {

    }
    #endregion
}
