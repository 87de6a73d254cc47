/*
 * A user control that lists a product's pictures in a multi-select list, previews the single
 * selected picture and reports chosen pictures through an element action. Assigning a data source
 * hooks its DataChanged event and creates an async data manager that fills the list and writes its
 * status to the label, while assigning null clears the list. Two SelectionChanged handlers keep
 * the preview and the select button's enabled state in step with the selection. A double-click or
 * the button stores the current selection on the action and fires it, and Cleanup unhooks the
 * handlers and disposes the manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor.Actions;
using melveFen.Classes.ListView;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder.ArtikelbilderFromArtikel.Models.Interfaces;
using melveFen.Forms.Bilder.Controls;
using CYLATRO.Common.Forms.ListView;
using ILocalizable = CYLATRO.Wawi.Contracts.ILocalizable;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Bilder.ArtikelbilderFromArtikel.Controls
{
    /// <summary>
    /// Hidden from the toolbox; the panel is meant to be placed by code inside the product editor,
    /// not dropped in by the designer.
    /// </summary>
    [ToolboxItem(false)]
    public class PicturelistWithPreview : privaNix.cylatroUserControl, ILocalizable
    {
        #region Eigenschaften

        /// <summary>
        /// Used only to build the double-click error message, naming the field whose list view may
        /// raise that event.
        /// </summary>
        private const string WrongListRegisterActionErrormessageTypedDataListViewName = "_dlvBilder";

        /// <summary>
        /// Null until a source is assigned; while a source is stored, its DataChanged event is
        /// hooked to this control.
        /// </summary>
        private IListViewDataSource<IBilderForListView> _bilderForSelectedArtikelListViewDataSource;
        /// <summary>
        /// Typed wrapper over bilderListView; all selection reads in this control go through it.
        /// </summary>
        private readonly TypedDataListView<IBilderForListView> _dlvBilder;
        /// <summary>
        /// Recreated on every non-null source assignment and disposed when the source is replaced,
        /// set to null or cleaned up.
        /// </summary>
        private SelectFirstElementByDatasourceChangedListViewAsyncDataManager<IBilderForListView> _bildAsyncAsyncDataManagerManager;
        /// <summary>
        /// One action instance for the control's whole lifetime, so subscribers attach once through
        /// ActionBildWillBeUsed.
        /// </summary>
        private readonly ElementAction<IList<IBilderForListView>> _artikelBilderWillBeUsed;

        private IContainer components;
        private GroupBox gbBildPreview;
        private TableLayoutPanel tlpUsedBilderFromArtikel;
        private DataListView bilderListView;
        private BildVorschauControl selectedBildVorschau;
        private Label lblSelectedBilderListStatus;
        private privaNix.Dialog.ActionButton abSelect;
        #endregion

        #region Konstruktor
        public PicturelistWithPreview()
        {
            InitializeComponent();
            InitializeLocalizations();
            // Wired here rather than in InitializeComponent; Cleanup removes this subscription
            // again.
            bilderListView.DoubleClick += BilderListViewDoubleClick;
            // The typed wrapper is created after InitializeComponent, because bilderListView only
            // exists from then on.
            _dlvBilder = new TypedDataListView<IBilderForListView>(bilderListView);
            _artikelBilderWillBeUsed = new ElementAction<IList<IBilderForListView>>();
            // Sets the first enabled state before any selection event has run; with no data loaded
            // it starts disabled.
            abSelect.Enabled = CanSelectExecute();
            // This second SelectionChanged handler is subscribed after the designer's preview
            // handler, so on each selection change the preview is updated first and the button
            // state second.
            bilderListView.SelectionChanged += bilderListView_SelectionChanged;
        }
 
        private void bilderListView_SelectionChanged(object? sender, EventArgs e)
        {
            abSelect.Enabled = CanSelectExecute();
        }
        #endregion

        #region Methoden
        protected override void Cleanup()
        {
            // The double-click and DataChanged handlers are removed here, and the data manager is
            // disposed before the fields are released.
            bilderListView.DoubleClick -= BilderListViewDoubleClick;
            if (_bilderForSelectedArtikelListViewDataSource != null)
            {
                _bilderForSelectedArtikelListViewDataSource.DataChanged -= _bilderForSelectedArtikelListViewDataSource_DataChanged;
            }
            // Cleared even when no source was assigned, so later code sees no source.
            _bilderForSelectedArtikelListViewDataSource = null;
            _bildAsyncAsyncDataManagerManager?.Dispose();
            // Nulled after disposal so that a later source assignment does not dispose the same
            // manager again.
            _bildAsyncAsyncDataManagerManager = null;
            base.Cleanup();
        }


        private void BilderListViewDoubleClick(object sender, EventArgs e)
        {
            // The double-click handler only accepts the list wrapped by _dlvBilder; any other
            // sender throws instead of firing with a selection that belongs to a different list.
            if (_dlvBilder.ListView.Equals(sender) == false)
            {
                var errorText = "Die Falsche ListView wurde an dieses Action angehangen. es soll nur die ListView verwendet werden, die {0} zugewiesen wurde.";
                throw new InvalidOperationException(string.Format(errorText, WrongListRegisterActionErrormessageTypedDataListViewName));
            }
            // Passes the wrapper's whole selection, the same list the button passes, so both paths
            // give listeners identical data.
            BilderWillBeUsedFire(_dlvBilder.SelectedItems);
        }

        private void selectedBilderList_SelectionChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, so the preview is emptied in that
            // case.
            var selectedBilderListItem = _dlvBilder.SelectedItem;
            selectedBildVorschau.DataSource = selectedBilderListItem;
        }

        private void ClearListViewAndDataManger()
        {
            // Called only for a null source; the manager is stopped before the list loses its
            // rows.
            _bildAsyncAsyncDataManagerManager?.Dispose();
            bilderListView.DataSource = null;
        }

        private void FillListViewWithAsyncDataManager()
        {
            // The manager is created anew for every assigned source, and the previous manager is
            // disposed first.
            _bildAsyncAsyncDataManagerManager?.Dispose();
            // The manager is given the list to fill, the source to read from and the label to
            // report status in.
            _bildAsyncAsyncDataManagerManager = new SelectFirstElementByDatasourceChangedListViewAsyncDataManager<IBilderForListView>(bilderListView, _bilderForSelectedArtikelListViewDataSource, lblSelectedBilderListStatus);
        }

        private void abSelect_Click(object sender, EventArgs e)
        {
            BilderWillBeUsedFire(SelectedItems);
        }

        /// <summary>
        /// The list is stored on the action before Fire, so listeners read this call's pictures
        /// from Element.
        /// </summary>
        private void BilderWillBeUsedFire(IList<IBilderForListView> usedElement)
        {
            _artikelBilderWillBeUsed.Element = usedElement;
            _artikelBilderWillBeUsed.Fire();
        }


        /// <summary>
        /// The button is enabled only while at least one picture is selected, so a click never
        /// hands on an empty list.
        /// </summary>
        private bool CanSelectExecute()
        {
            // Counts the list view's own selection; for example, zero selected rows gives false
            // and the button is disabled.
            return bilderListView.SelectedItems.Any();
        }

        private void _bilderForSelectedArtikelListViewDataSource_DataChanged(object sender, EventArgs e)
        {
            // While data reloads, the preview is emptied and selecting is blocked; the button is
            // enabled again once the selection changes.
            selectedBildVorschau.DataSource = null;
            abSelect.Enabled = false;
        }
        #endregion

        #region Properties
        /// <summary>
        /// With MultiSelect on, this can hold several pictures; the preview shows only the single
        /// SelectedItem.
        /// </summary>
        public IList<IBilderForListView> SelectedItems => _dlvBilder.SelectedItems;

        /// <summary>
        /// Hidden from the designer and not serialized, so the source can only be set by code at
        /// runtime.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IListViewDataSource<IBilderForListView> BilderForSelectedArtikelListViewDataSource
        {
            get => _bilderForSelectedArtikelListViewDataSource;
            set
            {
                // Unhooks the old source first so that a replaced source no longer clears the
                // preview or disables the button when its data changes.
                if (_bilderForSelectedArtikelListViewDataSource != null)
                {
                    _bilderForSelectedArtikelListViewDataSource.DataChanged -= _bilderForSelectedArtikelListViewDataSource_DataChanged;
                    // Nulled before the value check so that assigning null leaves no source
                    // stored.
                    _bilderForSelectedArtikelListViewDataSource = null;
                }

                // A non-null source keeps the current rows until the new data manager fills the
                // list; only null clears the list and disposes the manager.
                if (value != null)
                {
                    _bilderForSelectedArtikelListViewDataSource = value;
                    _bilderForSelectedArtikelListViewDataSource.DataChanged += _bilderForSelectedArtikelListViewDataSource_DataChanged;
                    FillListViewWithAsyncDataManager();
                    // Returning here skips the clearing below, which applies only to a null value.
                    return;
                }
                // For example, assigning source A and then null unhooks A, leaves the field null,
                // disposes the manager and empties the list.
                ClearListViewAndDataManger();
            }
        }

        /// <summary>
        /// Exposed through the interface; listeners read the chosen pictures from Element once the
        /// action fires.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IElementAction<IList<IBilderForListView>> ActionBildWillBeUsed => _artikelBilderWillBeUsed;
        #endregion

        #region Localization

        /// <summary>
        /// Called from the constructor after InitializeComponent, replacing the designer's default
        /// texts with resource strings.
        /// </summary>
        public void InitializeLocalizations()
        {
            gbBildPreview.Text = Resources.Artikeldetails.TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_Header;
            abSelect.Text = Resources.Artikeldetails.TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_ButtonAuswaehlen;
            bilderListView.EmptyListMessage =
                Resources.Artikeldetails.TabBilder_Hinzufuegen_VonArtikel_GruppeVorschau_Tabelle_Wasserzeichen_WennLeer;
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class is disposed in every case, whether or not components was set.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row layout of 46, 46 and 8 percent: the preview on top and the list in
        /// the middle both span two columns, and the bottom row has the button on the left and the
        /// status label on the right.
        /// </summary>
        private void InitializeComponent()
        {
            gbBildPreview = new GroupBox();
            tlpUsedBilderFromArtikel = new TableLayoutPanel();
            abSelect = new privaNix.Dialog.ActionButton();
            bilderListView = new DataListView();
            lblSelectedBilderListStatus = new Label();
            selectedBildVorschau = new BildVorschauControl();
            gbBildPreview.SuspendLayout();
            tlpUsedBilderFromArtikel.SuspendLayout();
            SuspendLayout();
            // 
            // gbBildPreview
            // 
            gbBildPreview.Controls.Add(tlpUsedBilderFromArtikel);
            gbBildPreview.Dock = DockStyle.Fill;
            gbBildPreview.Location = new Point(0, 0);
            gbBildPreview.Name = "gbBildPreview";
            gbBildPreview.Size = new Size(400, 312);
            gbBildPreview.TabIndex = 10;
            gbBildPreview.TabStop = false;
            gbBildPreview.Text = "Vorschau";
            // 
            // tlpUsedBilderFromArtikel
            // 
            tlpUsedBilderFromArtikel.ColumnCount = 2;
            tlpUsedBilderFromArtikel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpUsedBilderFromArtikel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpUsedBilderFromArtikel.Controls.Add(abSelect, 0, 2);
            tlpUsedBilderFromArtikel.Controls.Add(bilderListView, 0, 1);
            tlpUsedBilderFromArtikel.Controls.Add(selectedBildVorschau, 0, 0);
            tlpUsedBilderFromArtikel.Controls.Add(lblSelectedBilderListStatus, 1, 2);
            tlpUsedBilderFromArtikel.Dock = DockStyle.Fill;
            tlpUsedBilderFromArtikel.Location = new Point(3, 16);
            tlpUsedBilderFromArtikel.Name = "tlpUsedBilderFromArtikel";
            tlpUsedBilderFromArtikel.RowCount = 3;
            tlpUsedBilderFromArtikel.RowStyles.Add(new RowStyle(SizeType.Percent, 46F));
            tlpUsedBilderFromArtikel.RowStyles.Add(new RowStyle(SizeType.Percent, 46F));
            tlpUsedBilderFromArtikel.RowStyles.Add(new RowStyle(SizeType.Percent, 8F));
            tlpUsedBilderFromArtikel.Size = new Size(394, 293);
            tlpUsedBilderFromArtikel.TabIndex = 7;
            // 
            // abSelect
            // 
            abSelect.Dock = DockStyle.Left;
            abSelect.Location = new Point(3, 271);
            abSelect.Name = "abSelect";
            abSelect.Size = new Size(100, 19);
            abSelect.TabIndex = 10;
            abSelect.Text = "Auswählen";
            abSelect.UseVisualStyleBackColor = true;
            abSelect.Click += abSelect_Click;
            // 
            // bilderListView
            // 
            bilderListView.AllowRearrangingDragAndDrop = false;
            bilderListView.AutoSelectAddedItem = true;
            bilderListView.AutoSelectFirstItem = true;
            bilderListView.AutoSelectNextItemAfterRemoval = true;
            bilderListView.CheckBoxes = false;
            bilderListView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            tlpUsedBilderFromArtikel.SetColumnSpan(bilderListView, 2);
            bilderListView.DataMember = string.Empty;
            bilderListView.DataSource = null;
            bilderListView.Dock = DockStyle.Fill;
            bilderListView.EditCommand = null;
            bilderListView.EmptyListMessage = "Keine Einträge vorhanden.";
            bilderListView.Filter = null;
            bilderListView.InfoText = null;
            bilderListView.IsLoading = false;
            bilderListView.Location = new Point(3, 137);
            bilderListView.MultiSelect = true;
            bilderListView.Name = "bilderListView";
            bilderListView.RemoveCommand = null;
            bilderListView.SelectedItem = null;
            bilderListView.Size = new Size(388, 128);
            bilderListView.TabIndex = 6;
            bilderListView.SelectionChanged += selectedBilderList_SelectionChanged;
            // 
            // lblSelectedBilderListStatus
            // 
            lblSelectedBilderListStatus.AutoSize = true;
            lblSelectedBilderListStatus.Dock = DockStyle.Right;
            lblSelectedBilderListStatus.Location = new Point(354, 268);
            lblSelectedBilderListStatus.Name = "lblSelectedBilderListStatus";
            lblSelectedBilderListStatus.Size = new Size(37, 25);
            lblSelectedBilderListStatus.TabIndex = 9;
            lblSelectedBilderListStatus.Text = "Status";
            lblSelectedBilderListStatus.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // selectedBildVorschau
            // 
            tlpUsedBilderFromArtikel.SetColumnSpan(selectedBildVorschau, 2);
            selectedBildVorschau.Dock = DockStyle.Fill;
            selectedBildVorschau.Location = new Point(3, 3);
            selectedBildVorschau.Name = "selectedBildVorschau";
            selectedBildVorschau.Size = new Size(388, 128);
            selectedBildVorschau.TabIndex = 8;
            // 
            // PicturelistWithPreview
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbBildPreview);
            Name = "PicturelistWithPreview";
            Size = new Size(400, 312);
            gbBildPreview.ResumeLayout(false);
            tlpUsedBilderFromArtikel.ResumeLayout(false);
            tlpUsedBilderFromArtikel.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
