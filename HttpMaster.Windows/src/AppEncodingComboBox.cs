/*
 * Makes the combo box a fixed pick-list of the supported encodings, listing each one's Name and
 * giving its Id as the selected value.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using HttpMaster.Global;

namespace HttpMaster.Windows
{
    internal class AppEncodingComboBox : ComboBox
    {
        public void FillComboBox()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DataSource = new List<CharacterEncoding>(GlobalValues.SupportedEncodings);
            this.ValueMember = "Id";
            this.DisplayMember = "Name";
        }
    }
}
