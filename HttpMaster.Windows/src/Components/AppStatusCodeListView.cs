/*
 * A details-view list with hidden headers, full-row and multiple selection, two columns 50 and 200
 * pixels wide, and a selection kept visible without focus.
 */
namespace HttpMaster.Windows.Components
{
	using System.Windows.Forms;

	internal sealed class AppStatusCodeListView : ListView
	{
		public AppStatusCodeListView()
		{
			DoubleBuffered = true;
			FullRowSelect = true;
			HeaderStyle = ColumnHeaderStyle.None;
			HideSelection = false;
			MultiSelect = true;
			ShowGroups = false;
			View = View.Details;

			Columns.Add(new AppColumnHeader { Width = 50 });
			Columns.Add(new AppColumnHeader { Width = 200 });
		}
	}
}
