/*
 * A button that opens a text-conversion drop-down strip below itself when clicked. Ctrl+Shift+U,
 * L, D and E apply upper case, lower case, URL decoding and URL encoding to an associated text
 * box. The constructor creates the strip, and the setters pass their options straight to it. The
 * button re-raises the strip's DefineParameter and DefineChaining events as its own. ActionTextBox
 * must be set before the strip has a text box to work on, and CreateActions passes the build
 * request to the strip.
 */
namespace HttpMaster.Windows.Components
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using HttpMaster.Texts;
	using HttpMaster.Images;

	internal class AppActionButton : Button
	{
		public event EventHandler DefineParameter;
		public event EventHandler DefineChaining;

		private readonly AppActionToolStrip _actionStrip;
		private TextBox _actionTextBox;

		public AppActionButton()
		{
			Width = 23;
			Height = 22;
			TabStop = true;

			var tooltip = new ToolTip();
			tooltip.SetToolTip(this, FormStrings.actionsButton);

			// The button offers the text conversions only.
			_actionStrip = new AppActionToolStrip
				{
					HideParameters = true,
					HideChainings = true,
					HideParseForm = true,
					HideBrowseFiles = true,
					HideHelp = true,
					HideDefaultValue = true
				};

			_actionStrip.DefineParameter += ActionStripOnDefineParameter;
			_actionStrip.DefineChaining += ActionStripOnDefineChaining;
			// The same key handler is attached here and, in ActionTextBox, to the text box, so the
			// shortcuts work whichever of the two has focus.
			KeyDown += ActionTextBoxOnKeyDown;
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			Image = Icons.GetImageFromResourceIcon("actions");
		}

		private void ActionStripOnDefineChaining(object sender, EventArgs eventArgs)
		{
			// The strip's own sender and arguments are passed on unchanged, so subscribers see the
			// strip as sender rather than this button.
			if (DefineChaining != null)
				DefineChaining(sender, eventArgs);
		}

		private void ActionStripOnDefineParameter(object sender, EventArgs eventArgs)
		{
			if (DefineParameter != null)
				DefineParameter(sender, eventArgs);
		}

		public bool HideParameters { set { _actionStrip.HideParameters = value; } }
		public bool HideChainings { set { _actionStrip.HideChainings = value; } }
		
		public TextBox ActionTextBox
		{
			set
			{
				_actionTextBox = value;
				_actionStrip.AssociatedTextBox = _actionTextBox;
				// Turning HideSelection off keeps the selected text highlighted while focus is on
				// the button or the strip, which are what the conversions act on.
				_actionTextBox.HideSelection = false;
				// Each text box assigned gets the handler attached, and none is ever detached, so
				// assigning several text boxes in turn leaves all of them with the shortcuts.
				_actionTextBox.KeyDown += ActionTextBoxOnKeyDown;
			}
		}

		public string RequestEncoding { set { _actionStrip.RequestEncoding = value; } }
		public bool IgnoreLineBreaks { set { _actionStrip.IgnoreLineBreaks = value; } }

		public void CreateActions()
		{
			_actionStrip.CreateActions();
		}

		#region Event handlers

		private void ActionTextBoxOnKeyDown(object sender, KeyEventArgs keyEventArgs)
		{
			var keyEventHandled = false;
			// Only Ctrl+Shift combinations are examined. For example, Ctrl+Shift+U triggers Upper
			// and marks the key as handled, while Ctrl+U or any other key falls through untouched.
			if (keyEventArgs.Control && keyEventArgs.Shift)
			{
				if (keyEventArgs.KeyCode == Keys.U)
				{
					_actionStrip.TriggerAction(AppActionToolStrip.ConvertTextActionEnum.Upper);
					keyEventHandled = true;
				}

				if (keyEventArgs.KeyCode == Keys.L)
				{
					_actionStrip.TriggerAction(AppActionToolStrip.ConvertTextActionEnum.Lower);
					keyEventHandled = true;
				}

				if (keyEventArgs.KeyCode == Keys.D)
				{
					_actionStrip.TriggerAction(AppActionToolStrip.ConvertTextActionEnum.UrlDecode);
					keyEventHandled = true;
				}

				if (keyEventArgs.KeyCode == Keys.E)
				{
					_actionStrip.TriggerAction(AppActionToolStrip.ConvertTextActionEnum.UrlEncode);
					keyEventHandled = true;
				}
			}

			if (!keyEventHandled)
				return;

			keyEventArgs.Handled = true;
			// Suppressing the key press stops the shortcut's letter from also being typed into the
			// text box.
			keyEventArgs.SuppressKeyPress = true;
		}

		protected override void OnClick(System.EventArgs e)
		{
			// In button coordinates, (0, Height) is the bottom-left corner, so the strip drops
			// down directly beneath the button.
			_actionStrip.Show(this, new Point(0, Height));

			base.OnClick(e);
		}

		#endregion
	}
}
