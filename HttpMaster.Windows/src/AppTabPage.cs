/*
 * A tab page that keeps its full title in FullTabText and displays a version shortened to fit the
 * fixed tab width, with an asterisk when IsDirty is set.
 */
using HttpMaster.Global;

using System;
using System.Windows.Forms;

using static HttpMaster.Windows.AppTabControl;

namespace HttpMaster.Windows
{
	internal class AppTabPage : TabPage
	{
		public String ItemId { get; set; }
		public String TabId { get; set; }
		public String TabGroupId { get; set; }
		public TabTypeEnum TabType { get; set; }
		public Boolean IsDirty { get; set; }
		public Boolean ShowTabContextMenu { get; set; }
		public Boolean ShowPartialTabContextMenu { get; set; }
		public String FullTabText { get; set; }
		public GlobalValues.ExecutionsTypeEnum ExecutionsType { get; set; }

		public String TabText {
			// Returns the displayed text, which may be shortened, not FullTabText.
			get => Text;
			set
			{
				FullTabText = value;
				SetTabText(value);
			}
		}

		/// <summary>
		/// Redraws the title from FullTabText using the current IsDirty value, so IsDirty should be
		/// set before this is called.
		/// </summary>
		public void AddDirtyCharacter() =>
			SetTabText(FullTabText);

		private void SetTabText(String itemName)
		{
			var isStringCut = false;
			using (var graphics = CreateGraphics())
			{
				var tabText = itemName + (IsDirty ? "*" : String.Empty);
				var width = graphics.MeasureString(tabText, Font).Width;
				// Removes one character at a time and appends "..." until the measured text is at
				// most 116 pixels, inside the 120-pixel tab. The asterisk is added again on each
				// pass, so it stays visible.
				while (width > 116)
				{
					itemName = itemName.Remove(itemName.Length - 1, 1);
					tabText = itemName + "..." + (IsDirty ? "*" : String.Empty);
					width = graphics.MeasureString(tabText, Font).Width;
					isStringCut = true;
				}

				Text = tabText;
				ToolTipText = isStringCut ? FullTabText + (IsDirty ? "*" : String.Empty) : null;
			}
		}
	}
}
