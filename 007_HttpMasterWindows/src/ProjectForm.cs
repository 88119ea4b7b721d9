using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Global;
using HttpMaster.Texts;
using static HttpMaster.Windows.Other.AppData;
using HttpMaster.Windows.Components;
using HttpMaster.Images;

namespace HttpMaster.Windows
{
    public partial class ProjectForm: BaseModalForm
    {
        #region constructor
        #endregion

        #region private: help methods
        private enum StatusCodeMoveActionEnum
        {
            Selected,
            Success,
            Error
        }
        #endregion
    }
}
