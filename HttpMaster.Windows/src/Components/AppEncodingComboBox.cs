/*
 * A drop-down-only combo box bound to a copy of the supported encodings. It displays each
 * encoding's Name and returns its Id as the selected value.
 */
namespace HttpMaster.Windows.Components
{
	using System.Collections.Generic;
	using System.Windows.Forms;
	using HttpMaster.Global;

	internal class AppEncodingComboBox : ComboBox
	{
		public void FillComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;

			DataSource = new List<CharacterEncoding>(GlobalValues.SupportedEncodings);
			ValueMember = "Id";
			DisplayMember = "Name";
		}
	}
}
