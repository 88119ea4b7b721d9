/*
 * An info button that, when clicked, shows a help form near itself with a title and text looked up
 * by HelpId plus a fixed suffix. Each ShowHelpForm call builds a new form and caps its label
 * width. It positions the form around the button, pushes it inside the combined screen area and
 * sizes it to the label with scaled margins. The form is shown non-modally and closes when clicked
 * or when it loses focus.
 */
namespace HttpMaster.Windows.Components
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using HttpMaster.Texts;
	using HttpMaster.Images;
	using HttpMaster.Windows.Other;
	using System.Linq;

	internal class AppHelpButton : Button
	{
		#region Private declarations
		private HelpForm _helpForm;
		/// <summary>
		/// HelpId followed by this suffix is the lookup key for the title; for example, an id
		/// "Proxy" gives "ProxyTitle", and the Help suffix gives "ProxyHelp" for the body.
		/// </summary>
		private const string HelpTitleToken = "Title";
		private const string HelpHelpToken = "Help";
		private const int LabelMargin = 15;
		#endregion

		#region Constructor and event handlers
		public AppHelpButton()
		{
			Width = 23;
			Height = 22;
			TabStop = false;			

			var tooltip = new ToolTip();
			tooltip.SetToolTip(this, FormStrings.showInfo);
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			Image = Icons.GetImageFromResourceIcon("info");
		}
		#endregion

		#region Public members
		[Browsable(true)]
		public string HelpId { get; set; }
		#endregion

		#region Overridden methods
		protected override void OnClick(System.EventArgs e)
		{
			ShowHelpForm();
			base.OnClick(e);
		}
		#endregion

		#region Internal methods
		internal void ShowHelpForm()
		{
			_helpForm = new HelpForm();
			_helpForm.LostFocus += helpForm_LostFocus;
			_helpForm.Click += HelpFormOnClick;
			
			// Preparations
			var help = TextManager.GetHelpMessage(HelpId + HelpHelpToken);
			var scalledLabelMargin = AppProcedures.CalculateScaledSize(LabelMargin);
			// Only the width is capped: the label may be as wide as the form's client area minus
			// one scaled margin on each side.
			var distance = AppProcedures.CalculateScaledSize(_helpForm.ClientSize.Width - (scalledLabelMargin * 2));
			_helpForm.MaximumLabelSize = new Size(distance, 0);

			// Show info dialog
			var totalWidth = Screen.AllScreens.Sum(x => x.Bounds.Width);
			var totalHeight = Screen.AllScreens.Sum(x => x.Bounds.Height);
			// PointToScreen(Location) minus Left yields the button's own screen x. Subtracting
			// half the form width then centres the form on that point; for example, a button at x
			// 400 and a 300-wide form give left 250.
			var left = PointToScreen(Location).X - Left - (_helpForm.Width / 2);
			var top = PointToScreen(Location).Y - Top - (_helpForm.Height / 2);

			// Steps one pixel at a time until the form fits between 0 and the sum of all screen
			// widths; for example, left -20 ends at 0. The vertical loop below works the same way
			// with heights.
			while (left < 0 || left + _helpForm.Width > totalWidth)
			{
				left = (left < 0 ? left + 1 : left - 1);
			}

			while (top < 0 || top + _helpForm.Height > totalHeight)
			{
				top = (top < 0 ? top + 1 : top - 1);
			}

			_helpForm.Top = top;
			_helpForm.Left = left;
			_helpForm.StartPosition = FormStartPosition.Manual;
			_helpForm.Title = TextManager.GetHelpMessage(HelpId + HelpTitleToken);
			_helpForm.Help = help;
			// The label size is read after Help is set, so the client area is the laid-out label
			// plus one margin on each side.
			_helpForm.ClientSize = new Size(scalledLabelMargin + _helpForm.LabelSize.Width + scalledLabelMargin,
							scalledLabelMargin + _helpForm.LabelSize.Height + scalledLabelMargin);
			_helpForm.Show();
		}

		private void HelpFormOnClick(object sender, EventArgs eventArgs)
		{
			_helpForm.Close();
		}

		private void helpForm_LostFocus(object sender, System.EventArgs e)
		{
			// Closing the form (Escape, a click) also takes its focus away; a form already going
			// away is not closed a second time.
			var helpForm = (HelpForm)sender;
			if (!helpForm.Disposing && !helpForm.IsDisposed)
				helpForm.Close();
		}
		#endregion
	}
}
