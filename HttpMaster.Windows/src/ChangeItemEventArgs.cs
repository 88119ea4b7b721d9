using System;

namespace HttpMaster.Windows
{
    /// <summary>
    /// Class decribes parameters of dynamic binding to control event on changing of it's condition
    /// </summary>
    public class ChangeItemEventArgs : EventArgs
    {
        /// <summary>
        /// Name of control, which value was changed
        /// </summary>
        public string ItemName { get; set; }
    }
}
