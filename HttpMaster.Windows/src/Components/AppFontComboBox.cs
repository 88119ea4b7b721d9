/*
 * A drop-down-only combo box listing the names of installed font families. SelectedFont reads and
 * writes the displayed text.
 */
namespace HttpMaster.Windows.Components
{
	using System.Windows.Forms;
	using System.Drawing;
	using System.Linq;

	internal class AppFontComboBox : ComboBox
	{
		public void FillComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;

			foreach (var fontFamily in FontFamily.Families)
			{
				Items.Add(fontFamily.Name);
			}
		}

		public string SelectedFont { get { return Text; } set { Text = value; } }

		public bool FontExists(string font)
		{
			// Uses the default string comparison, so the match is exact and case-sensitive.
			return Items.Cast<string>().Contains(font);
		}
	}
}
