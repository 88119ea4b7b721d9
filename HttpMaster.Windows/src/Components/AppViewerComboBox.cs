/*
 * Binds a drop-down list to a new list of the global pretty viewers, displaying Name and using Id
 * as the value.
 */
namespace HttpMaster.Windows.Components
{
    using Global;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class AppViewerComboBox : ComboBox
    {
        public void FillComboBox()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DataSource = new List<PrettyViewer>(GlobalValues.PrettyViewers);
            this.ValueMember = "Id";
            this.DisplayMember = "Name";
        }
    }
}
