/*
 * Binds a drop-down list to the global URL encoding types, showing Name and returning Id.
 */
namespace HttpMaster.Windows.Components
{
    using Global;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    internal class AppUrlEncodeComboBox : ComboBox
    {
        public string UseGlobalSettingText { get; set; }

        public void FillComboBox()
        {
            List<UrlEncodeType> encodeTypes = GlobalValues.UrlEncodeTypes;

            // Renames the first entry of the shared global list itself, so other users of that
            // list see it too; an empty list throws.
            encodeTypes.First().Name = this.UseGlobalSettingText;

            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DataSource = encodeTypes;
            this.ValueMember = "Id";
            this.DisplayMember = "Name";
        }
    }
}
