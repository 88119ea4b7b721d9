/*
 * Provides a drop-down-list combo box filled with the names of installed font families, with
 * SelectedFont reading and writing its text.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace HttpMaster.Windows
{
    #region App Font ComboBox
    internal class AppFontComboBox : ComboBox
    {
        #region Public Methods
        public void FillComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;

            foreach (FontFamily fontFamily in FontFamily.Families)
            {
                Items.Add(fontFamily.Name);
            }
        }
        #endregion

        #region Public Properties
        public string SelectedFont {
            get => Text;
            set => Text = value;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Exact, case-sensitive match against the filled names; returns false until FillComboBox
        /// has run.
        /// </summary>
        public bool FontExists(string font)
        {
            return Items.Cast<string>().Contains(font);
        }
        #endregion
    }
    #endregion
}
