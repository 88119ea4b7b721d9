/*
 * Toolbar button that loads its parameter icon and tooltip only at run time; in designer mode the
 * constructor returns early and leaves both unset.
 */
using HttpMaster.Images;
using HttpMaster.Texts;
using HttpMaster.Windows.Other;

namespace HttpMaster.Windows.Components
{
    internal class ManageParametersButton : AppToolStripButton
    {
        public ManageParametersButton()
        {
            if (AppProcedures.IsDesignerMode())
            {
                return;
            }
            Image = Icons.GetImageFromResourceIcon(@"manageParameter");
            ToolTipText = FormStrings.manageParametersTooltip;
        }
    }
}
