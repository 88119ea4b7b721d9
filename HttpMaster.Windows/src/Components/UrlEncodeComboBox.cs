/*
 * Fills a drop-down-only combo box with three URL-encoding choices whose value is a nullable flag:
 * null defers to a wider setting, true always encodes, and false never encodes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using HttpMaster.Global;
using HttpMaster.Texts;
using static HttpMaster.Global.GlobalValues;

namespace HttpMaster.Windows.Components
{
    class UrlEncodeComboBox : ThemedComboBox
    {
        public void FillComboBox(UrlEncodeGlobalTypeEnum urlEncodeGlobalType)
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DataSource = new List<UrlEncodeType>()
            {
                new UrlEncodeType
                {
                    // Null means no override; its label names the project setting when the caller
                    // passes Project and the request-item setting otherwise.
                    Id = null,
                    Name = urlEncodeGlobalType == UrlEncodeGlobalTypeEnum.Project ? FormStrings.urlEncodeUseProjectSetting : FormStrings.urlEncodeUseRequestItemSetting
                },
                new UrlEncodeType
                {
                    Id = true,
                    Name = FormStrings.urlEncodeAlways
                },
                new UrlEncodeType
                {
                    Id = false,
                    Name = FormStrings.urlEncodeNever
                }
            };

            // Binding the value to Id makes SelectedValue return null, true or false.
            this.ValueMember = "Id";
            this.DisplayMember = "Name";
        }
    }
}
