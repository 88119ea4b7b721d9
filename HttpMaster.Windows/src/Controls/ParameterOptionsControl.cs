/*
 * Combines a function picker and a URL-encode picker, passing both values through and forwarding
 * either one's OnChange as this control's own.
 */
using System;

namespace HttpMaster.Windows.Controls
{
    public partial class ParameterOptionsControl : HttpMaster.Windows.Components.ThemedUserControl
	{
		public event EventHandler? OnChange;

		public ParameterOptionsControl()
		{
			InitializeComponent();
		}

		public string Function
		{
			get => functionControl.Function;
            set => functionControl.Function = value;
		}

		public bool? UrlEncode
		{
			get => urlEncodeControl.UrlEncode;
			set => urlEncodeControl.UrlEncode = value;
		}

		/// <summary>
		/// The sender passed on is the inner control that changed.
		/// </summary>
		protected void functionControl_OnChange(object sender, EventArgs e)
		{
			OnChange?.Invoke(sender, new EventArgs());
		}
	}
}
