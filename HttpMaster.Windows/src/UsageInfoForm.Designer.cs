using HttpMaster.Windows.Components;

namespace HttpMaster.Windows;

partial class UsageInfoForm
{
	private  System.ComponentModel.IContainer components = null;

	private AppListView itemsListView;

	private void InitializeComponent()
	{
           this.itemsListView = new AppListView();
           this.topPanel.SuspendLayout();
           this.bottomPanel2.SuspendLayout();
           this.middlePanel.SuspendLayout();
           this.controlGroupBox.SuspendLayout();
           this.SuspendLayout();
           // 
           // okButton
           // 
           this.okButton.Location = new System.Drawing.Point(590, 0);
           this.okButton.Size = new System.Drawing.Size(88, 29);
           // 
           // cancelButton
           // 
           this.cancelButton.Location = new System.Drawing.Point(684, 0);
           this.cancelButton.Size = new System.Drawing.Size(88, 29);
           // 
           // topPanel
           // 
           this.topPanel.Size = new System.Drawing.Size(784, 40);
           // 
           // bottomPanel2
           // 
           this.bottomPanel2.Location = new System.Drawing.Point(0, 620); 
           this.bottomPanel2.Size = new System.Drawing.Size(784, 29);
           // 
           // middlePanel
           // 
           this.middlePanel.Size = new System.Drawing.Size(784, 568); 
           // 
           // controlGroupBox
           // 
           this.controlGroupBox.Controls.Add(this.itemsListView);
           this.controlGroupBox.Size = new System.Drawing.Size(784, 568);
           // 
           // bottomPanel1
           // 
           this.bottomPanel1.Location = new System.Drawing.Point(0, 608);
           this.bottomPanel1.Size = new System.Drawing.Size(784, 12);
           // 
           // bottomPanel3
           // 
           this.bottomPanel3.Location = new System.Drawing.Point(0, 649); 
           this.bottomPanel3.Size = new System.Drawing.Size(784, 12); 
           // 
           // buttonPanel2
           // 
           this.buttonPanel2.Location = new System.Drawing.Point(678, 0);
           // 
           // buttonPanel1
           // 
           this.buttonPanel1.Location = new System.Drawing.Point(772, 0);
           // 
           // headerLabel
           // 
           this.headerLabel.Size = new System.Drawing.Size(784, 40);
           // 
           // itemsListView
           // 
           this.itemsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
           this.itemsListView.DisableAutoDoubleClick = false;
           this.itemsListView.EnableItemReorder = false;
           this.itemsListView.FullRowSelect = true;
           this.itemsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
           this.itemsListView.HideSelection = false;
           this.itemsListView.LabelInEdit = false;
           this.itemsListView.Location = new System.Drawing.Point(10, 10);
           this.itemsListView.MultiSelect = false;
           this.itemsListView.Name = "itemsListView";
           this.itemsListView.ShowItemToolTips = true; 
           this.itemsListView.Size = new System.Drawing.Size(765, 550);
           this.itemsListView.TabIndex = 1;
           this.itemsListView.Tag = "";
           this.itemsListView.UseCompatibleStateImageBehavior = false;
           this.itemsListView.View = System.Windows.Forms.View.Details;
           this.itemsListView.DoubleClick += new System.EventHandler(this.itemsListView_DoubleClick);
           this.itemsListView.Resize += new System.EventHandler(this.itemsListView_Resize);
           // 
           // UsageInfoForm
           // 
           this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
           this.ClientSize = new System.Drawing.Size(784, 661); 
           this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
           this.Name = "UsageInfoForm";
           this.topPanel.ResumeLayout(false);
           this.bottomPanel2.ResumeLayout(false);
           this.middlePanel.ResumeLayout(false);
           this.controlGroupBox.ResumeLayout(false);
           this.ResumeLayout(false);
	}
}
