/*
 * Lists request items in the inherited group box, sorted by name ignoring case under the current
 * culture. RequestItems must be set before FillData is called.
 */
using HttpMaster.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HttpMaster.Windows
{
	public partial class DynamicUsageInfoForm : BaseInfoForm
	{
		public List<ProjectItem> RequestItems { get; set; }

		public DynamicUsageInfoForm()
		{
			InitializeComponent();
		}

		public void FillData()
		{
			AppProcedures.FillRequestItemListView(projectItemsListView,
				RequestItems.OrderBy(x => x.Name, StringComparer.CurrentCultureIgnoreCase), 370);
		}
	}
}
