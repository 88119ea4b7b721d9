using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using HttpMaster.Windows.Components;

namespace HttpMaster.Windows.Controls;

public partial class ListValuesControl {
  private IContainer components;

  protected override void Dispose(bool disposing) {
    if (disposing && components != null) {
      components.Dispose();
    }

    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    ComponentResourceManager resources = new ComponentResourceManager(typeof(ListValuesControl));
    this.helpButton = new AppHelpButton();
    this.valuesListView = new AppListView();
    this.columnHeader1 = new ColumnHeader();
    this.itemsToolStrip = new ThemedToolStrip();
    this.addButton = new AppToolStripButton();
    this.deleteButton = new AppToolStripButton();
    this.cloneButton = new AppToolStripButton();
    this.renameButton = new AppToolStripButton();
    this.showUsageButton = new AppToolStripButton();
    this.showUnusedButton = new AppToolStripButton();
    this.deleteUnusedButton = new AppToolStripButton();
    this.downButton = new AppToolStripButton();
    this.upButton = new AppToolStripButton();
    this.executeButton = new AppToolStripButton();
    this.tutorialLabel = new AppToolStripLinkLabel();
    this.showInfoButton = new AppToolStripButton();
    this.itemsToolStrip.SuspendLayout();
    this.SuspendLayout();
    // 
    // helpButton
    // 
    this.helpButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this.helpButton.HelpId = "";
    this.helpButton.Image = (Image)resources.GetObject("helpButton.Image");
    this.helpButton.Location = new Point(233, 28);
    this.helpButton.Name = "helpButton";
    this.helpButton.Size = new Size(23, 22);
    this.helpButton.TabIndex = 2;
    this.helpButton.TabStop = false;
    this.helpButton.UseVisualStyleBackColor = false;
    this.helpButton.Visible = false;
    // 
    // valuesListView
    // 
    this.valuesListView.Columns.AddRange(new ColumnHeader[] {
        this.columnHeader1});
    this.valuesListView.DisableAutoDoubleClick = false;
    this.valuesListView.DisableSameItemSelectionEvent = true;
    this.valuesListView.Dock = DockStyle.Fill;
    this.valuesListView.EnableItemReorder = false;
    this.valuesListView.FullRowSelect = true;
    this.valuesListView.HeaderStyle = ColumnHeaderStyle.None;
    this.valuesListView.HideSelection = false;
    this.valuesListView.LabelEdit = true;
    this.valuesListView.LabelInEdit = false;
    this.valuesListView.Location = new Point(0, 25);
    this.valuesListView.MultiSelect = false;
    this.valuesListView.Name = "valuesListView";
    this.valuesListView.ShowItemToolTips = true;
    this.valuesListView.Size = new Size(256, 225);
    this.valuesListView.TabIndex = 0;
    this.valuesListView.UseCompatibleStateImageBehavior = false;
    this.valuesListView.View = View.Details;
    this.valuesListView.ReorderItem += this.valuesListView_ReorderItem;
    this.valuesListView.AfterLabelEdit += this.valuesListView_AfterLabelEdit;
    this.valuesListView.KeyUp += this.valuesListView_KeyUp;
    this.valuesListView.Resize += this.valuesListView_Resize;
    // 
    // columnHeader1
    // 
    this.columnHeader1.Width = 200;
    // 
    // itemsToolStrip
    // 
    this.itemsToolStrip.GripStyle = ToolStripGripStyle.Hidden;
    this.itemsToolStrip.Items.AddRange(new ToolStripItem[] {
        this.addButton,
        this.deleteButton,
        this.cloneButton,
        this.renameButton,
        this.showUsageButton,
        this.showUnusedButton,
        this.deleteUnusedButton,
        this.downButton,
        this.upButton,
        this.executeButton,
        this.tutorialLabel,
        this.showInfoButton});
    this.itemsToolStrip.Location = new Point(0, 0);
    this.itemsToolStrip.Name = "itemsToolStrip";
    this.itemsToolStrip.Size = new Size(256, 25);
    this.itemsToolStrip.TabIndex = 1;
    this.itemsToolStrip.TabStop = true;
    this.itemsToolStrip.Text = "toolStrip1";
    this.itemsToolStrip.ItemClicked += this.itemsToolStrip_ItemClicked;
    // 
    // addButton
    // 
    this.addButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    this.addButton.Image = (Image)resources.GetObject("addButton.Image");
    this.addButton.ImageTransparentColor = Color.Magenta;
    this.addButton.Name = "addButton";
    this.addButton.Size = new Size(23, 22);
    this.addButton.ToolTipText = "Add new (Ctrl+N)";
    this.addButton.ButtonClickEvent += this.addButton_ButtonClickEvent;
    // 
    // deleteButton
    // 
    this.deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    this.deleteButton.Enabled = false;
    this.deleteButton.Image = (Image)resources.GetObject("deleteButton.Image");
    this.deleteButton.ImageTransparentColor = Color.Magenta;
    this.deleteButton.Name = "deleteButton";
    this.deleteButton.Size = new Size(23, 22);
    this.deleteButton.Tag = "";
    this.deleteButton.ToolTipText = "Delete (Del)";
    this.deleteButton.ButtonClickEvent += this.deleteButton_ButtonClickEvent;
    // 
    // cloneButton
    // 
    this.cloneButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    this.cloneButton.Enabled = false;
    this.cloneButton.Image = (Image)resources.GetObject("cloneButton.Image");
    this.cloneButton.ImageTransparentColor = Color.Magenta;
    this.cloneButton.Name = "cloneButton";
    this.cloneButton.Size = new Size(23, 22);
    this.cloneButton.ToolTipText = "Duplicate (Ctrl+D)";
    this.cloneButton.ButtonClickEvent += this.cloneButton_ButtonClickEvent;
    // 
    // renameButton
    // 
    this.renameButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    this.renameButton.Enabled = false;
    this.renameButton.Image = (Image)resources.GetObject("renameButton.Image");
    this.renameButton.ImageTransparentColor = Color.Magenta;
    this.renameButton.Name = "renameButton";
    this.renameButton.Size = new Size(23, 22);
    this.renameButton.ToolTipText = "Rename (Ctrl+R)";
    this.renameButton.ButtonClickEvent += this.renameButton_ButtonClickEvent;
    // 
    // showUsageButton
    // 
    this.showUsageButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    this.showUsageButton.Enabled = false;
    this.showUsageButton.Image = (Image)resources.GetObject("showUsageButton.Image");
    this.showUsageButton.ImageTransparentColor = Color.Magenta;
    this.showUsageButton.Name = "showUsageButton";
    this.showUsageButton.Size = new Size(23, 22);
    this.showUsageButton.ToolTipText = "Show selected item usage (Ctrl+U)";
    this.showUsageButton.ButtonClickEvent += this.showUsageButton_ButtonClickEvent;
    // 
    // showUnusedButton
    // 
    this.showUnusedButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    this.showUnusedButton.Image = (Image)resources.GetObject("showUnusedButton.Image");
    this.showUnusedButton.ImageTransparentColor = Color.Magenta;
    this.showUnusedButton.Name = "showUnusedButton";
    this.showUnusedButton.Size = new Size(23, 22);
    this.showUnusedButton.Text = "toolStripButton1";
    this.showUnusedButton.ToolTipText = "Highlight unused";
    this.showUnusedButton.ButtonClickEvent += this.showUnusedButton_ButtonClickEvent;
    // 
    // deleteUnusedButton
    // 
    this.deleteUnusedButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    this.deleteUnusedButton.Image = (Image)resources.GetObject("deleteUnusedButton.Image");
    this.deleteUnusedButton.ImageTransparentColor = Color.Magenta;
    this.deleteUnusedButton.Name = "deleteUnusedButton";
    this.deleteUnusedButton.Size = new Size(23, 22);
    this.deleteUnusedButton.Text = "toolStripButton1";
    this.deleteUnusedButton.ToolTipText = "Delete unused";
    this.deleteUnusedButton.ButtonClickEvent += this.deleteUnusedButton_ButtonClickEvent;
    // 
    // downButton
    // 
    this.downButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    this.downButton.Enabled = false;
    this.downButton.Image = (Image)resources.GetObject("downButton.Image");
    this.downButton.ImageTransparentColor = Color.Magenta;
    this.downButton.Name = "downButton";
    this.downButton.Size = new Size(23, 22);
    this.downButton.ToolTipText = "Move selected down (Alt+Down arrow)";
    this.downButton.Visible = false;
    this.downButton.ButtonClickEvent += this.downButton_ButtonClickEvent;
    // 
    // upButton
    // 
    this.upButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    this.upButton.Enabled = false;
    this.upButton.Image = (Image)resources.GetObject("upButton.Image");
    this.upButton.ImageTransparentColor = Color.Magenta;
    this.upButton.Name = "upButton";
    this.upButton.Size = new Size(23, 20);
    this.upButton.ToolTipText = "Move selected up (Alt+Up arrow)";
    this.upButton.Visible = false;
    this.upButton.ButtonClickEvent += this.upButton_ButtonClickEvent;
    // 
    // executeButton
    // 
    this.executeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    this.executeButton.Enabled = false;
    this.executeButton.Image = (Image)resources.GetObject("executeButton.Image");
    this.executeButton.ImageTransparentColor = Color.Magenta;
    this.executeButton.Name = "executeButton";
    this.executeButton.Size = new Size(23, 20);
    this.executeButton.ToolTipText = "Execute selected (F5)";
    this.executeButton.Visible = false;
    this.executeButton.ButtonClickEvent += this.executeButton_ButtonClickEvent;
    // 
    // tutorialLabel
    // 
    this.tutorialLabel.Alignment = ToolStripItemAlignment.Right;
    this.tutorialLabel.IsLink = true;
    this.tutorialLabel.LinkBehavior = LinkBehavior.AlwaysUnderline;
    this.tutorialLabel.Name = "tutorialLabel";
    this.tutorialLabel.Overflow = ToolStripItemOverflow.Never;
    this.tutorialLabel.Size = new Size(47, 22);
    this.tutorialLabel.Text = "Tutorial";
    this.tutorialLabel.Visible = false;
    this.tutorialLabel.Click += this.tutorialLabel_Click;
    // 
    // showInfoButton
    // 
    this.showInfoButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
    this.showInfoButton.Image = (Image)resources.GetObject("showInfoButton.Image");
    this.showInfoButton.ImageTransparentColor = Color.Magenta;
    this.showInfoButton.Name = "showInfoButton";
    this.showInfoButton.Size = new Size(23, 20);
    this.showInfoButton.ButtonClickEvent += showInfoButton_ButtonClickEvent;
    // 
    // ListValuesControl
    // 
    this.AutoScaleDimensions = new SizeF(6F, 13F);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.Controls.Add(this.helpButton);
    this.Controls.Add(this.valuesListView);
    this.Controls.Add(this.itemsToolStrip);
    this.Name = "ListValuesControl";
    this.Size = new Size(256, 250);
    this.itemsToolStrip.ResumeLayout(false);
    this.itemsToolStrip.PerformLayout();
    this.ResumeLayout(false);
    this.PerformLayout();

  }

  private AppListView valuesListView;
  private ColumnHeader columnHeader1;
  private AppHelpButton helpButton;
  private ThemedToolStrip itemsToolStrip;
  private AppToolStripButton addButton;
  private AppToolStripButton deleteButton;
  private AppToolStripButton cloneButton;
  private AppToolStripButton showUnusedButton;
  private AppToolStripButton deleteUnusedButton;
  private AppToolStripButton renameButton;
  private AppToolStripButton showInfoButton;
  private AppToolStripButton showUsageButton;
  private AppToolStripButton executeButton;
  private AppToolStripButton downButton;
  private AppToolStripButton upButton;
  private AppToolStripLinkLabel tutorialLabel;
}
