/*
 * Lists project items as checkboxes and returns the ids of those the user checks. The caller sets
 * Items, calls FillData, then shows the form; on OK, OkClick copies each checked item's Tag, the
 * item's Id, into CheckedItemIds. The OK button follows the check state, and the include-all and
 * exclude-all buttons raise Started/Ended events around their bulk changes so per-item check
 * handling is paused meanwhile.
 */
using HttpMaster.Data;
using HttpMaster.Windows.Components;
using HttpMaster.Windows.Other;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using HttpMaster.Images;

namespace HttpMaster.Windows;

public partial class AddItemsForm : BaseModalForm {
    /// <summary>
    /// True between a bulk button's Started and Ended events, so itemsListView_ItemCheck leaves the
    /// OK button alone.
    /// </summary>
    private bool _skipItemCheckEvent;

    public AddItemsForm() {
        InitializeComponent();

        // The designer leaves AssociatedList null; the buttons are bound here to the list they act
        // on.
        includeAllButton.AssociatedList = itemsListView;

        includeAllButton.IncludeAllStarted += StartedHandler;
        includeAllButton.IncludeAllEnded += IncludeAllEndedHandler;

        includeAllButton.Image = Icons.GetImageFromResourceIcon( "includeAll" );

        excludeAllButton.AssociatedList = itemsListView;
        excludeAllButton.ExcludeAllStarted += StartedHandler;
        excludeAllButton.ExcludeAllEnded += ExcludeAllEndedHandler;

        excludeAllButton.Image = Icons.GetImageFromResourceIcon( "excludeAll" );
    }

    private void StartedHandler( object sender,
                                 EventArgs e ) => _skipItemCheckEvent = true;

    /// <summary>
    /// After include-all every item is checked, so OK is enabled.
    /// </summary>
    private void IncludeAllEndedHandler( object sender,
                                         EventArgs e ) {
        _skipItemCheckEvent = false;
        okButton.Enabled = true;
    }

    /// <summary>
    /// After exclude-all nothing is checked, so OK is disabled.
    /// </summary>
    private void ExcludeAllEndedHandler( object sender,
                                         EventArgs e ) {
        _skipItemCheckEvent = false;
        okButton.Enabled = false;
    }

    public IList<ProjectItem> Items {
        private get; set;
    }

    public List<string> CheckedItemIds {
        get; private set;
    }

    /// <summary>
    /// Items must be set first; a null Items throws in the foreach.
    /// </summary>
    public void FillData() {
        try {
            itemsListView.BeginUpdate();

            foreach ( ProjectItem item in Items ) {
                itemsListView.Items.Add( new ThemedListViewItem() {
                    Text = item.Name,
                    Tag = item.Id
                } );
            }

            if ( itemsListView.Items.Count > 0 ) {
                itemsListView.SelectedItem = ( ThemedListViewItem ) itemsListView.Items[ 0 ];
            }
        }
        finally {
            // Runs even if adding an item throws, so the list is never left in update mode.
            itemsListView.EndUpdate();
        }
    }

    protected override void OkClick() {
        // Rebuilt on each OK, so an unchecked list yields an empty list, not null.
        CheckedItemIds = new List<string>();

        foreach ( ThemedListViewItem item in itemsListView.CheckedItems ) {
            CheckedItemIds.Add( item.Tag.ToString() );
        }

        DialogResult = DialogResult.OK;
    }

    private void itemsListView_ItemCheck( object sender,
                                          ItemCheckEventArgs e ) {
        if ( _skipItemCheckEvent ) {
            return;
        }

        // ListView raises ItemCheck before the state changes, so the count still includes the item
        // being unchecked: with two checked, unchecking one gives 2 > 1 and OK stays enabled; with
        // one checked it gives 1 and OK is disabled.
        okButton.Enabled = e.NewValue == CheckState.Checked || ( e.NewValue == CheckState.Unchecked && itemsListView.CheckedItems.Count > 1 );
    }

    private void AddItemsForm_Load( object sender,
                                    EventArgs e ) => itemsListView.Focus();

    /// <summary>
    /// Refits column 0, the list's only column, whenever the list is resized.
    /// </summary>
    private void itemsListView_Resize( object sender,
                                       EventArgs e ) => AppProcedures.SetListViewColumnWidth( itemsListView, 0, true );
}
