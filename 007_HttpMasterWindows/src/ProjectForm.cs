using System.Windows.Forms;
using HttpMaster.Data;
using HttpMaster.Engine;
using HttpMaster.Engine.Exceptions;
using HttpMaster.Global;
using HttpMaster.Global.Extensions;
using HttpMaster.Texts;
using HttpMaster.Windows.Util;
using HttpMaster.Windows.Other.AppData;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Models;
using HttpMaster.Images;
using HttpMaster.Windows.Helpers;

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
