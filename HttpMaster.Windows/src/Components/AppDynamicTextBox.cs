/*
 * A text box that turns Ctrl+Space and Ctrl+Shift+Space into an OpenItemList event carrying the
 * caret's pixel position and the kind of list to show. ValidationField selects between the
 * parameter/chaining pair of list kinds and the validation/operator pair. ShowItemsList opens a
 * list from code by feeding the matching key combination through the same key handler.
 * RefreshItems rewrites {name} placeholders according to RenamedItems, with
 * DisableChangeNotification set while the text is replaced.
 */
namespace HttpMaster.Windows.Components
{
	using System;
	using System.Windows.Forms;
	using HttpMaster.Windows.Other;
	using HttpMaster.Global;
	using System.Drawing;
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	using System.Linq;

	public class AppDynamicTextBox : TextBox
	{
		public bool ValidationField { get; set; }

		public List<RenamedItem> RenamedItems { get; set; }

		public class RenamedItem
		{
			public string OriginalName { get; set; }
			public string NewName { get; set; }
			public string IntermediateName { get; set; }
		}

		public event EventHandler<OpenItemListEventArgs> OpenItemList;

		#region Public methods

		public bool DisableChangeNotification { get; set; }

		public void ShowItemsList(GlobalValues.DynamicDataTypeEnum dynamicDataType)
		{
			KeyEventArgs keyEventArgs;
			// Only the presence of Shift is decided here; OnKeyDown chooses the list kind again
			// from ValidationField. For example, passing Chaining on a validation field opens the
			// operator list.
			if (dynamicDataType == GlobalValues.DynamicDataTypeEnum.Chaining || dynamicDataType == GlobalValues.DynamicDataTypeEnum.ValidationOperator)
				keyEventArgs = new KeyEventArgs(Keys.Control | Keys.Shift | Keys.Space);
			else
				keyEventArgs = new KeyEventArgs(Keys.Control | Keys.Space);
			
			OnKeyDown(keyEventArgs);
		}

		#endregion

		#region Event handling

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Continues only for Ctrl+Space, with or without Shift; any other key is left to the
			// base handling.
			if ((!e.Control || !e.Shift || e.KeyCode != Keys.Space) && (!e.Control || e.KeyCode != Keys.Space))
				return;

			// The lists are named as the item editor's handler shows them (under other names the
			// validation, operator and chaining lists never opened).
			var dynamicDataType = ValidationField ?
				GlobalValues.DynamicDataTypeEnum.Validation :
				GlobalValues.DynamicDataTypeEnum.Parameter;

			if (e.Control && e.Shift && e.KeyCode == Keys.Space)
				dynamicDataType = ValidationField ?
					GlobalValues.DynamicDataTypeEnum.ValidationOperator :
					GlobalValues.DynamicDataTypeEnum.Chaining;

			if (OpenItemList != null)
			{
				var cursorPoint = GetPositionFromCharIndex(SelectionStart);
				var cursorPositionX = cursorPoint.X;
				var cursorPositionY = cursorPoint.Y;
				// When the caret sits after the last character, its position is derived from that
				// last character instead.
				if (SelectionStart == Text.Length && SelectionStart != 0)
				{
					using (Graphics g = CreateGraphics())
					{
						if (string.Compare(Text.Substring(SelectionStart - 1, 1), "\n", StringComparison.OrdinalIgnoreCase) != 0)
						{
							// The caret's x is the last character's left edge plus that
							// character's measured width.
							cursorPoint = GetPositionFromCharIndex(SelectionStart - 1);
							cursorPositionX = cursorPoint.X;
							cursorPositionY= cursorPoint.Y;
							var s = Text.Substring(SelectionStart - 1, 1);
							var textSize = g.MeasureString(s, Font);
							cursorPositionX += (int)textSize.Width;
						}
						else
						{
							cursorPositionX = 0;
							var lineNumber = GetLineFromCharIndex(SelectionStart);
							var textSizeEntireLine = g.MeasureString(Lines[0], Font);

							cursorPositionY = (int)textSizeEntireLine.Height * lineNumber;
						}
					}
				}
				
				OpenItemList(this, new OpenItemListEventArgs { CursorPosition = new Point(cursorPositionX, cursorPositionY), DynamicDataType = dynamicDataType });
			}

			// The key press is suppressed even when nobody subscribes, so Ctrl+Space never inserts
			// a space.
			e.SuppressKeyPress = true;
		}

		#endregion

		public void RefreshItems()
		{
			// With no renames recorded the text is left as it is.
			if (!RenamedItems.Any())
				return;

			try
			{
				DisableChangeNotification = true;
				var tempText = Text;
				foreach (var renamedItem in RenamedItems)
				{
					// Renaming runs in two passes: each {original} first becomes a {guid}
					// placeholder, and only then does each placeholder become {new}. This lets
					// swaps and chains such as a→b with b→c work: {a} and {b} turn into two GUIDs
					// first, then into {b} and {c}, instead of a's result being renamed again.
					renamedItem.IntermediateName = Guid.NewGuid().ToString();
					// The braces are part of the pattern, and Regex.Escape makes names match
					// literally and case-insensitively.
					tempText = Regex.Replace(tempText, Regex.Escape(string.Format("{{{0}}}", renamedItem.OriginalName)), string.Format("{{{0}}}", renamedItem.IntermediateName), RegexOptions.IgnoreCase);
				}

				foreach (var renamedItem in RenamedItems)
				{
					tempText = Regex.Replace(tempText, Regex.Escape(string.Format("{{{0}}}", renamedItem.IntermediateName)), string.Format("{{{0}}}", renamedItem.NewName), RegexOptions.IgnoreCase);
				}

				Text = tempText;
			}
			finally
			{
				// The reset happens in finally, so a failing replacement cannot leave change
				// notifications switched off.
				DisableChangeNotification = false;
			}
		}
	}
}
