/*
 * Gives link labels one fixed color for normal, active and visited states, so a link looks the
 * same after being clicked.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    #region App LinkLabel
    internal class AppLinkLabel : LinkLabel
    {
        #region Constructor
        public AppLinkLabel()
        {
            LinkColor = Color.FromArgb(56, 102, 204);
            ActiveLinkColor = LinkColor;
            VisitedLinkColor = LinkColor;
        }
        #endregion
    }
    #endregion
}
