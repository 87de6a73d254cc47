/*
 * Shows payment-reconciliation log entries in a filterable list view with a status label, together
 * with the data source that feeds it. Assigning DataSource hands the source's filter to the filter
 * control and builds an async list manager over the list view, the source and the status label.
 * Any filter property change makes the source raise DataChanged. GetData and GetCount both query
 * the repository with the current filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Dispatcher;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.ListView;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.DbaLayer.Zahlungsabgleich.Repository;

namespace melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.Zahlungsabgleich
{
    [ToolboxItem(false)]
    public class ZahlungsabgleichLogeintragControl : privaNix.cylatroUserControl, ILocalizable
    {
        private ZahlungsabgleichLogeintragDataSource? _dataSource;
        private ListViewAsyncDataManager<ZahlungsabgleichLogeintragItem>? _einträgeManager;

        private IContainer? components;
        private TableLayoutPanel tlpMain = null!;
        private ZahlungsabgleichLogeintragFilterControl ctrlFilter = null!;
        private DataListView lvEinträge = null!;
        private Label lblStatus = null!;

        public ZahlungsabgleichLogeintragControl()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it writes to the list view created
            // there.
            InitializeLocalizations();
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal ZahlungsabgleichLogeintragDataSource DataSource
        {
            get
            {
                // Null until a source is assigned, despite the non-nullable type.
                return _dataSource!;
            }
            set
            {
                _dataSource = value;

                // Disposes the previous manager, if any, before a replacement is built; with a
                // null field this does nothing.
                using (_einträgeManager) { }

                // Cleared first so the filter control never keeps the old source's filter,
                // including when the new value is null.
                ctrlFilter.DataSource = null;

                if (value != default)
                {
                    ctrlFilter.DataSource = value.Filter;
                    _einträgeManager = new ListViewAsyncDataManager<ZahlungsabgleichLogeintragItem>(lvEinträge, value, lblStatus);
                }
                else
                {
                    // Without a source, the list view's data is cleared explicitly.
                    lvEinträge.DataSource = null;
                }
            }
        }
        #region ILocalizable

        public void InitializeLocalizations()
        {
            // Overrides the fixed empty-list text set in InitializeComponent with the localized
            // resource.
            lvEinträge.EmptyListMessage = ZahlungResources.ZahlungsabgleichLogeintragControl_ListView_EmptyListMessage;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The manager is released only on the disposing path, before the designer
                // components.
                _einträgeManager?.Dispose();
                _einträgeManager = null;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three rows: the filter and status rows size to content, and the list takes the remaining
        /// 100% of the height.
        /// </summary>
        private void InitializeComponent()
        {
            tlpMain = new TableLayoutPanel();
            ctrlFilter = new ZahlungsabgleichLogeintragFilterControl();
            lvEinträge = new DataListView(false);
            lblStatus = new Label();
            tlpMain.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(ctrlFilter, 0, 0);
            tlpMain.Controls.Add(lvEinträge, 0, 1);
            tlpMain.Controls.Add(lblStatus, 0, 2);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.Size = new Size(1096, 530);
            tlpMain.TabIndex = 0;
            // 
            // ctrlFilter
            // 
            ctrlFilter.AutoSize = true;
            ctrlFilter.DataSource = null;
            ctrlFilter.Dock = DockStyle.Fill;
            ctrlFilter.Location = new Point(3, 3);
            ctrlFilter.Name = "ctrlFilter";
            ctrlFilter.Size = new Size(1090, 56);
            ctrlFilter.TabIndex = 0;
            // 
            // lvEinträge
            // 
            lvEinträge.AllowRearrangingDragAndDrop = false;
            lvEinträge.AutoSelectAddedItem = true;
            lvEinträge.AutoSelectFirstItem = true;
            lvEinträge.AutoSelectNextItemAfterRemoval = true;
            lvEinträge.CheckBoxes = false;
            lvEinträge.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            lvEinträge.DataMember = string.Empty;
            lvEinträge.DataSource = null;
            lvEinträge.Dock = DockStyle.Fill;
            lvEinträge.EditCommand = null;
            lvEinträge.EmptyListMessage = "Keine Einträge vorhanden.";
            lvEinträge.Filter = null;
            lvEinträge.InfoText = null;
            lvEinträge.IsLoading = false;
            lvEinträge.Location = new Point(3, 65);
            lvEinträge.MultiSelect = true;
            lvEinträge.Name = "lvEinträge";
            lvEinträge.RemoveCommand = null;
            lvEinträge.SelectedItem = null;
            lvEinträge.Size = new Size(1090, 449);
            lvEinträge.TabIndex = 1;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Dock = DockStyle.Fill;
            lblStatus.Location = new Point(3, 517);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(1090, 13);
            lblStatus.TabIndex = 2;
            lblStatus.TextAlign = ContentAlignment.TopRight;
            // 
            // ZahlungsabgleichLogeintragControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Name = "ZahlungsabgleichLogeintragControl";
            Size = new Size(1096, 530);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    [HasSettings("Zahlungsabgleich")]
    internal sealed class ZahlungsabgleichLogeintragDataSource : IListViewDataSource<ZahlungsabgleichLogeintragItem>
    {
        private readonly ZahlungsabgleichlogeintragRepository _repository =
            new ZahlungsabgleichlogeintragRepository();

        public ZahlungsabgleichLogeintragDataSource(IEnumerable<FilterKonto> alleKonten)
        {
            Filter = new ZahlungsabgleichLogeintragFilter(alleKonten);

            // Every filter property change leads to Refresh.
            Filter.PropertyChanged += FilterOnPropertyChanged;
        }

        public event EventHandler<EventArgs>? DataChanged;

        [IsSetting("Filter")]
        public ZahlungsabgleichLogeintragFilter Filter { get; }

        private void FilterOnPropertyChanged(object? sender, PropertyChangedEventArgs propertyChangedEventArgs) => Refresh();

        /// <summary>
        /// Loads nothing itself; it only raises DataChanged.
        /// </summary>
        public void Refresh() => RaiseDataChanged();

        private void OnDataChanged(EventArgs args) => DataChanged?.Invoke(this, args);
        private void RaiseDataChanged() => OnDataChanged(EventArgs.Empty);

        public IEnumerable<ZahlungsabgleichLogeintragItem> GetData()
        {
            // Each repository entry is wrapped as an item lazily, when the result is enumerated.
            return _repository.FindAll(Filter).Select(eintrag => new ZahlungsabgleichLogeintragItem(eintrag));
        }

        public int GetCount()
        {
            // Uses the same filter as GetData, so the count matches the listed entries.
            return _repository.Count(Filter);
        }
    }
}
