/*
 * Hosts the outgoing payment log entries as a filter bar above a list and a status label, all
 * stacked in one table. The DataSource setter hands the data source's filter to the filter control
 * and builds an async list manager that ties the list, the data source and the status label
 * together. The data source builds its filter from the given accounts, raises DataChanged whenever
 * a filter property changes, and answers the manager's GetData and GetCount calls with repository
 * queries on that same filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.ListView;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.DbaLayer.Zahlungsabgleich.Repository;

namespace melveFen.Forms.Zahlungsabgleich.LogViewer.Controls.Zahlungsausgang
{
    /// <summary>
    /// The outgoing payment entries of the log viewer: the filter above the list of entries of the session chosen in the
    /// tree, as the payment matching entries' control shows its own.
    /// </summary>
    [ToolboxItem(false)]
    public class ZahlungsausgangLogeintragControl : privaNix.cylatroUserControl, ILocalizable
    {
        private ZahlungsausgangLogeintragDataSource? _dataSource;
        private ListViewAsyncDataManager<ZahlungsausgangLogeintragItem>? _einträgeManager;

        private IContainer? components;
        private TableLayoutPanel tlpMain = null!;
        private ZahlungsausgangLogeintragFilterControl ctrlFilter = null!;
        private DataListView lvEinträge = null!;
        private Label lblStatus = null!;

        public ZahlungsausgangLogeintragControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes to lvEinträge, which is null until
            // then.
            InitializeLocalizations();
        }

        /// <summary>
        /// The setter binds the filter control and replaces the list manager; null clears both.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal ZahlungsausgangLogeintragDataSource DataSource
        {
            // Returns null until a source is set, despite the non-nullable type.
            get => _dataSource!;
            set
            {
                _dataSource = value;
                // Disposes the previous manager before replacing it; a using block on null is
                // allowed and does nothing, so the first assignment needs no check.
                using (_einträgeManager) { }
                _einträgeManager = null;

                if (value != null)
                {
                    ctrlFilter.DataSource = value.Filter;
                    // The manager gets the status label as well, so loading state and counts
                    // appear below the list.
                    _einträgeManager = new ListViewAsyncDataManager<ZahlungsausgangLogeintragItem>(lvEinträge, value, lblStatus);
                }
                else
                {
                    // With no source the list is unbound, so it does not keep showing the last
                    // source's rows.
                    lvEinträge.DataSource = null;
                }
            }
        }

        public void InitializeLocalizations()
        {
            lvEinträge.EmptyListMessage = ZahlungResources.ZahlungsausgangLogeintragControl_ListView_EmptyListMessage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _einträgeManager?.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tlpMain = new TableLayoutPanel();
            ctrlFilter = new ZahlungsausgangLogeintragFilterControl();
            lvEinträge = new DataListView();
            lblStatus = new Label();
            tlpMain.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(ctrlFilter, 0, 0);
            tlpMain.Controls.Add(lvEinträge, 0, 1);
            tlpMain.Controls.Add(lblStatus, 0, 2);
            tlpMain.Dock = DockStyle.Fill;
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
            ctrlFilter.Dock = DockStyle.Fill;
            ctrlFilter.Name = "ctrlFilter";
            ctrlFilter.TabIndex = 0;
            // 
            // lvEinträge
            // 
            lvEinträge.Dock = DockStyle.Fill;
            lvEinträge.MultiSelect = true;
            lvEinträge.Name = "lvEinträge";
            lvEinträge.TabIndex = 1;
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Dock = DockStyle.Fill;
            lblStatus.Name = "lblStatus";
            lblStatus.TabIndex = 2;
            lblStatus.TextAlign = ContentAlignment.TopRight;
            // 
            // ZahlungsausgangLogeintragControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpMain);
            Name = "ZahlungsausgangLogeintragControl";
            Size = new Size(1096, 530);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// The outgoing payment entries that the log viewer's filter chooses; each change of the filter loads them again.
    /// </summary>
    [HasSettings("Zahlungsabgleich")]
    internal sealed class ZahlungsausgangLogeintragDataSource : IListViewDataSource<ZahlungsausgangLogeintragItem>
    {
        private readonly ZahlungsausgangLogeintragRepository _repository = new ZahlungsausgangLogeintragRepository();

        public ZahlungsausgangLogeintragDataSource(IEnumerable<FilterKonto> konten)
        {
            Filter = new ZahlungsausgangLogeintragFilter(konten);
            // Every filter property change triggers a reload; the lambda captures this data
            // source, so the filter holds a reference to it.
            Filter.PropertyChanged += (sender, args) => Refresh();
        }

        public event EventHandler<EventArgs>? DataChanged;

        [IsSetting("Filter")]
        public ZahlungsausgangLogeintragFilter Filter { get; }

        public void Refresh() => DataChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Select is deferred, so each repository entry is wrapped only when the manager enumerates
        /// the result.
        /// </summary>
        public IEnumerable<ZahlungsausgangLogeintragItem> GetData() => _repository.FindAll(Filter).Select(eintrag => new ZahlungsausgangLogeintragItem(eintrag));

        /// <summary>
        /// Uses the same filter as GetData, so the count matches the list as long as the filter
        /// does not change between the two calls.
        /// </summary>
        public int GetCount() => _repository.Count(Filter);
    }
}
