/*
 * Drop-down-only combo box. FillComboBox binds a copy of GlobalValues.SupportedEncodings, showing
 * each Name and using its Id as the value.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using HttpMaster.Global;

namespace HttpMaster.Windows.Components;

internal class EncodingComboBox : ThemedComboBox
{
    public void FillComboBox()
    {
        DropDownStyle = ComboBoxStyle.DropDownList;
        DataSource = new List<CharacterEncoding>(GlobalValues.SupportedEncodings);
        ValueMember = "Id";
        DisplayMember = "Name";
    }
}
