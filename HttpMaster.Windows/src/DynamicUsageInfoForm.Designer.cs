namespace HttpMaster.Windows
{
	partial class DynamicUsageInfoForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.projectItemsListView = new HttpMaster.Windows.Components.AppListView();
			this.controlGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// controlGroupBox
			// 
			this.controlGroupBox.Controls.Add(this.projectItemsListView);
			this.controlGroupBox.Size = new System.Drawing.Size(425, 446);
			this.controlGroupBox.Text = "List of request items that use selected data";
			// 
			// projectItemsListView
			// 
			this.projectItemsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.projectItemsListView.EnableItemReorder = true;
			this.projectItemsListView.FullRowSelect = true;
			this.projectItemsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.projectItemsListView.HideSelection = false;
			this.projectItemsListView.LabelInEdit = false;
			this.projectItemsListView.Location = new System.Drawing.Point(10, 20);
			this.projectItemsListView.MultiSelect = false;
			this.projectItemsListView.Name = "projectItemsListView";
			this.projectItemsListView.ShowItemToolTips = true;
			this.projectItemsListView.Size = new System.Drawing.Size(405, 415);
			this.projectItemsListView.TabIndex = 1;
			this.projectItemsListView.Tag = "";
			this.projectItemsListView.UseCompatibleStateImageBehavior = false;
			this.projectItemsListView.View = System.Windows.Forms.View.Details;
			// 
			// DynamicUsageInfoForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(443, 468);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Name = "DynamicUsageInfoForm";
			this.Text = "Data Usage";
			this.controlGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Components.AppListView projectItemsListView;
	}
}
