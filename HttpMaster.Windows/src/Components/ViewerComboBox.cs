/*
 * Lists the shared pretty viewers in a drop-down-only combo box, bound to their Id and showing
 * their Name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HttpMaster.Global;

namespace HttpMaster.Windows.Components
{
    class ViewerComboBox : ThemedComboBox
    {
        public void FillComboBox(bool requestViewersOnly = false)
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            // With requestViewersOnly set, viewers marked ResponseOnly are left out; otherwise
            // every viewer is listed.
            DataSource = new List<PrettyViewer>(GlobalValues.PrettyResponseViewers.Where(x => !requestViewersOnly || ( requestViewersOnly && x.ResponseOnly == false)));
            this.ValueMember = "Id";
            this.DisplayMember = "Name";
        }
    }
}
