/*
 * A WinForms user control lists the selected images in a multi-select list view, with a status
 * label and a remove button. ArtikelBilderListViewController binds the list to the data source and
 * supplies the selection. The button is enabled only while items are selected, and is disabled
 * whenever the data source reports a change. Clicking it puts the selected items into
 * ActionBildWillBeDeleted and fires that action, so whoever handles the action removes them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.ListView;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder.ArtikelbilderFromArtikel.Models.Interfaces;
using talteNor.Actions;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using privaNix;
using privaNix.Dialog;
using ArtikeldetailsResources = melveFen.Forms.ArtikelVerwaltung.Resources.Artikeldetails;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder.ArtikelbilderFromArtikel.Controls;

[ToolboxItem(false)]
public class SelectedBilderListView : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// Holds the data source and the selection state; the ListViewDataSource and SelectedItems
    /// properties both read through this controller.
    /// </summary>
    private readonly ArtikelBilderListViewController<ISelectedBilderForListView> _listViewControllerWrapController;

    private IContainer components;
    private GroupBox gbBilderSelection;
    private TableLayoutPanel tlpSelectedBilder;
    private DataListView lvSelectedBilder;
    private Label lblSelectedBilderListViewStatus;
    private ActionButton abDelete;

    public SelectedBilderListView()
    {
        InitializeComponent();
        
        // Must run after InitializeComponent, because it writes to controls created there and
        // replaces their designer texts.
        InitializeLocalizations();

        _listViewControllerWrapController = new ArtikelBilderListViewController<ISelectedBilderForListView>();
        // Passing the list view and status label here lets the controller fill the list and update
        // the status text.
        _listViewControllerWrapController.InitListView(lvSelectedBilder, lblSelectedBilderListViewStatus);
        
        // Created once; handlers are subscribed to this instance, so it is never replaced
        // afterwards.
        ActionBildWillBeDeleted = new ElementAction<IList<ISelectedBilderForListView>>();
        
        // Sets the starting state, because SelectionChanged only reacts to later selection
        // changes.
        abDelete.Enabled = CanDeleteExecute();
        lvSelectedBilder.SelectionChanged += lvSelectedBilder_SelectionChanged;
    }

    private void lvSelectedBilder_SelectionChanged(object sender, System.EventArgs e)
    {
        abDelete.Enabled = CanDeleteExecute();
    }

    private void abDelete_Click(object sender, System.EventArgs e)
    {
        // Hands over the controller's current selection, not a snapshot taken earlier.
        SelectionWilllBeDeletedFire(SelectedItems);
    }

    private void SelectionWilllBeDeletedFire(IList<ISelectedBilderForListView> toDeletedElement)
    {
        ActionBildWillBeDeleted.Element = toDeletedElement;
        ActionBildWillBeDeleted.Fire();
    }
    
    private bool CanDeleteExecute()
    {
        // True as soon as one item is selected; an empty list or no selection gives false.
        return lvSelectedBilder.SelectedItems.Any();
    }

    private void ListViewDataSource_DataChanged(object sender, System.EventArgs e)
    {
        // Disables the button without checking the selection; the next SelectionChanged enables it
        // again.
        abDelete.Enabled = false;
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public IListViewDataSource<ISelectedBilderForListView> ListViewDataSource
    {
        get { return _listViewControllerWrapController.ListViewDataSource; }
        set
        {
            // Detaching the old source first means a replaced source no longer toggles the button,
            // and assigning the same source again does not subscribe twice.
            if (_listViewControllerWrapController.ListViewDataSource != null)
            {
                _listViewControllerWrapController.ListViewDataSource.DataChanged -= ListViewDataSource_DataChanged;
                _listViewControllerWrapController.ListViewDataSource = null;
            }

            // Assigning null leaves the control with no data source and no DataChanged
            // subscription.
            if (value != null)
            {
                _listViewControllerWrapController.ListViewDataSource = value;
                _listViewControllerWrapController.ListViewDataSource.DataChanged += ListViewDataSource_DataChanged;
            }
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public IList<ISelectedBilderForListView> SelectedItems
    {
        get { return _listViewControllerWrapController.SelectedItems; }
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public ElementAction<IList<ISelectedBilderForListView>> ActionBildWillBeDeleted { get; }
    
    #region ILocalizable

    public void InitializeLocalizations()
    {
        gbBilderSelection.Text = ArtikeldetailsResources.TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Header;
        lvSelectedBilder.EmptyListMessage = ArtikeldetailsResources.TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_Tabelle_Wasserzeichen_WennLeer;
        abDelete.Text = ArtikeldetailsResources.TabBilder_Hinzufuegen_VonArtikel_GruppeBilderauswahl_ButtonEntfernen;
    }

    #endregion

    protected override void Dispose(bool disposing)
    {
        // Only managed resources are released when called with disposing set to true; the base
        // class then disposes the child controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        gbBilderSelection = new GroupBox();
        tlpSelectedBilder = new TableLayoutPanel();
        lvSelectedBilder = new DataListView();
        lblSelectedBilderListViewStatus = new Label();
        abDelete = new ActionButton();
        gbBilderSelection.SuspendLayout();
        tlpSelectedBilder.SuspendLayout();
        SuspendLayout();
        // 
        // gbBilderSelection
        // 
        gbBilderSelection.Controls.Add(tlpSelectedBilder);
        gbBilderSelection.Dock = DockStyle.Fill;
        gbBilderSelection.Location = new Point(0, 0);
        gbBilderSelection.Name = "gbBilderSelection";
        gbBilderSelection.Size = new Size(613, 207);
        gbBilderSelection.TabIndex = 11;
        gbBilderSelection.TabStop = false;
        gbBilderSelection.Text = "Bilderauswahl";
        // 
        // tlpSelectedBilder
        // 
        tlpSelectedBilder.ColumnCount = 2;
        tlpSelectedBilder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tlpSelectedBilder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        tlpSelectedBilder.Controls.Add(abDelete, 0, 1);
        tlpSelectedBilder.Controls.Add(lvSelectedBilder, 0, 0);
        tlpSelectedBilder.Controls.Add(lblSelectedBilderListViewStatus, 1, 1);
        tlpSelectedBilder.Dock = DockStyle.Fill;
        tlpSelectedBilder.Location = new Point(3, 16);
        tlpSelectedBilder.Name = "tlpSelectedBilder";
        tlpSelectedBilder.RowCount = 2;
        tlpSelectedBilder.RowStyles.Add(new RowStyle(SizeType.Percent, 85F));
        tlpSelectedBilder.RowStyles.Add(new RowStyle(SizeType.Percent, 15F));
        tlpSelectedBilder.Size = new Size(607, 188);
        tlpSelectedBilder.TabIndex = 0;
        // 
        // lvSelectedBilder
        // 
        lvSelectedBilder.AllowRearrangingDragAndDrop = false;
        lvSelectedBilder.AutoSelectAddedItem = true;
        lvSelectedBilder.AutoSelectFirstItem = true;
        lvSelectedBilder.AutoSelectNextItemAfterRemoval = true;
        lvSelectedBilder.CheckBoxes = false;
        lvSelectedBilder.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
        tlpSelectedBilder.SetColumnSpan(lvSelectedBilder, 2);
        lvSelectedBilder.DataMember = string.Empty;
        lvSelectedBilder.DataSource = null;
        lvSelectedBilder.Dock = DockStyle.Fill;
        lvSelectedBilder.EditCommand = null;
        lvSelectedBilder.EmptyListMessage = "Keine Einträge vorhanden.";
        lvSelectedBilder.Filter = null;
        lvSelectedBilder.InfoText = null;
        lvSelectedBilder.IsLoading = false;
        lvSelectedBilder.Location = new Point(3, 3);
        lvSelectedBilder.MultiSelect = true;
        lvSelectedBilder.Name = "lvSelectedBilder";
        lvSelectedBilder.RemoveCommand = null;
        lvSelectedBilder.SelectedItem = null;
        lvSelectedBilder.Size = new Size(601, 153);
        lvSelectedBilder.TabIndex = 9;
        // 
        // lblSelectedBilderListViewStatus
        // 
        lblSelectedBilderListViewStatus.AutoSize = true;
        lblSelectedBilderListViewStatus.Dock = DockStyle.Right;
        lblSelectedBilderListViewStatus.Location = new Point(567, 159);
        lblSelectedBilderListViewStatus.Name = "lblSelectedBilderListViewStatus";
        lblSelectedBilderListViewStatus.Size = new Size(37, 29);
        lblSelectedBilderListViewStatus.TabIndex = 10;
        lblSelectedBilderListViewStatus.Text = "Status";
        lblSelectedBilderListViewStatus.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // abDelete
        // 
        abDelete.Dock = DockStyle.Bottom;
        abDelete.Location = new Point(3, 162);
        abDelete.Name = "abDelete";
        abDelete.Size = new Size(75, 23);
        abDelete.TabIndex = 15;
        abDelete.Text = "Entfernen";
        abDelete.UseVisualStyleBackColor = true;
        abDelete.Click += abDelete_Click;
        // 
        // SelectedBilderListView
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(gbBilderSelection);
        Name = "SelectedBilderListView";
        Size = new Size(613, 207);
        gbBilderSelection.ResumeLayout(false);
        tlpSelectedBilder.ResumeLayout(false);
        tlpSelectedBilder.PerformLayout();
        ResumeLayout(false);
    }
}
