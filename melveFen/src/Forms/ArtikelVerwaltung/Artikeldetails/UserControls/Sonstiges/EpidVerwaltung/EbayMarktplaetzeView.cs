/*
 * A user control lists marketplace entries with their Epid values, sorted by marketplace, and lets
 * the user edit the Epid column. SetDataContext reads the entries from the shared context, wraps
 * each in a view model and binds them as a new delta binding list through a typed wrapper around
 * the designer-built DataListView. Each view model reads the marketplace name from its wrapped
 * entry and reads or writes Epid on it directly, so edits made in the grid change the entries the
 * context returned.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Contracts;
using prireTec.Collections;
using prireTec.classes.Models.Artikeldetails.Sonstiges.EbayMarktplaetze;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using melveFen.Models.MVCModels.ArtikelDetails.Context;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges.EpidVerwaltung
{
    public class EbayMarktplaetzeView : UserControl, ILocalizable
    {
        /// <summary>
        /// Typed wrapper over the EbayMarktplaetze list view; Datasource reads and assigns the
        /// bound list through it rather than through the control directly.
        /// </summary>
        private readonly TypedDataListView<EbayMarktplaetzeViewModel> _listView;

        private IContainer components;
        private GroupBox EbayEpidVerwaltungGroupBox;
        private TableLayoutPanel tableLayoutPanel;
        private ErrorProvider errorProvider;
        private DataListView EbayMarktplaetze;

        public SimpleDeltaBindingList<EbayMarktplaetzeViewModel> Datasource
        {
            // The getter casts whatever DataSource holds, so it assumes the list was assigned
            // through this property or SetDataContext.
            get => ( SimpleDeltaBindingList<EbayMarktplaetzeViewModel> )this._listView.DataSource;
            // Assigning replaces the whole bound list; rows from an earlier list are not merged
            // with the new one.
            set => this._listView.DataSource = value;
        }

        public EbayMarktplaetzeView() : base()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, which creates the group box and list view and sets
            // their texts to empty; this call then sets the localized header and empty-list
            // message.
            this.InitializeLocalizations();
            
            // Created after InitializeComponent, because EbayMarktplaetze is still null before
            // that call.
            this._listView = new TypedDataListView<EbayMarktplaetzeViewModel>( this.EbayMarktplaetze );
        }

        public void InitializeLocalizations()
        {
            this.EbayEpidVerwaltungGroupBox.Text = Artikeldetails.TabSonstiges_EpidVerwaltung_Groupheader;
            this.EbayMarktplaetze.EmptyListMessage = Artikeldetails.TabSonstiges_EpidVerwaltung_Tabelle_Wasserzeichen_WennLeer;
        }

        public void SetDataContext(ArtikelDetailsContext sharedContext)
        {
            // Rows are ordered by marketplace name before binding, e.g. "DE", "FR", "UK", so the
            // initial order matches the ascending sort declared on the Marktplatz column.
            var targetListData = ToViewModel(sharedContext.GetEpids());
            // A new list is built on each call, so calling SetDataContext again replaces every row
            // instead of appending to the old ones.
            this.Datasource = new SimpleDeltaBindingList<EbayMarktplaetzeViewModel>(targetListData);
        }

        /// <summary>
        /// An empty input yields an empty list, and the list view then shows its empty-list
        /// message.
        /// </summary>
        private static List<EbayMarktplaetzeViewModel> ToViewModel(IEnumerable<IEbayMarktplatzEpidModel> models) => models.Select(model => new EbayMarktplaetzeViewModel(model)).OrderBy(x => x.Marktplatz).ToList();

        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider, since it was constructed with this container, so
            // disposing the container releases it; child controls are disposed by the base class.
            if( disposing && this.components != null )
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.EbayEpidVerwaltungGroupBox = new GroupBox();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.errorProvider = new ErrorProvider(this.components);
            this.EbayMarktplaetze = new DataListView();
            this.EbayEpidVerwaltungGroupBox.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();

            this.EbayEpidVerwaltungGroupBox.Controls.Add(this.tableLayoutPanel);
            this.EbayEpidVerwaltungGroupBox.Dock = DockStyle.Fill;
            this.EbayEpidVerwaltungGroupBox.Location = new Point(0, 0);
            this.EbayEpidVerwaltungGroupBox.Margin = new Padding(4);
            this.EbayEpidVerwaltungGroupBox.Name = "EbayEpidVerwaltungGroupBox";
            this.EbayEpidVerwaltungGroupBox.Padding = new Padding(4);
            this.EbayEpidVerwaltungGroupBox.Size = new Size(863, 379);
            this.EbayEpidVerwaltungGroupBox.TabIndex = 0;
            this.EbayEpidVerwaltungGroupBox.TabStop = false;
            this.EbayEpidVerwaltungGroupBox.Text = string.Empty;

            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel.Controls.Add(this.EbayMarktplaetze, 0, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(4, 19);
            this.tableLayoutPanel.Margin = new Padding(4);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 356F));
            this.tableLayoutPanel.Size = new Size(855, 356);
            this.tableLayoutPanel.TabIndex = 1;

            this.errorProvider.ContainerControl = this;

            this.EbayMarktplaetze.AllowRearrangingDragAndDrop = false;
            this.EbayMarktplaetze.AutoSelectAddedItem = true;
            this.EbayMarktplaetze.AutoSelectFirstItem = true;
            this.EbayMarktplaetze.AutoSelectNextItemAfterRemoval = true;
            this.EbayMarktplaetze.CheckBoxes = false;
            this.EbayMarktplaetze.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.EbayMarktplaetze.DataMember = "";
            this.EbayMarktplaetze.DataSource = null;
            this.EbayMarktplaetze.Dock = DockStyle.Fill;
            this.EbayMarktplaetze.EditCommand = null;
            this.EbayMarktplaetze.EmptyListMessage = string.Empty;
            this.EbayMarktplaetze.Filter = null;
            this.EbayMarktplaetze.InfoText = null;
            this.EbayMarktplaetze.IsLoading = false;
            this.EbayMarktplaetze.Location = new Point(4, 4);
            this.EbayMarktplaetze.Margin = new Padding(4, 4, 4, 4);
            this.EbayMarktplaetze.MultiSelect = false;
            this.EbayMarktplaetze.Name = "EbayMarktplaetze";
            this.EbayMarktplaetze.RemoveCommand = null;
            this.EbayMarktplaetze.SelectedItem = null;
            this.EbayMarktplaetze.Size = new Size(847, 348);
            this.EbayMarktplaetze.TabIndex = 0;

            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.EbayEpidVerwaltungGroupBox);
            this.Margin = new Padding(4);
            this.Name = "EbayMarktplaetzeView";
            this.Size = new Size(863, 379);
            this.EbayEpidVerwaltungGroupBox.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);
        }
    }

    public sealed class EbayMarktplaetzeViewModel : CYLATRO.Shared.Patterns.Observable.ObservableObject
    {
        private readonly IEbayMarktplatzEpidModel _eBayMarktplatzEpidModel;

        public EbayMarktplaetzeViewModel(IEbayMarktplatzEpidModel model)
        {
            // The model is wrapped, not copied: edits to Epid are written straight into the model
            // held by the shared context.
            this._eBayMarktplatzEpidModel = model;
        }

        /// <summary>
        /// Read-only column that takes the free width; Epid below is the only editable column.
        /// </summary>
        [Display(ResourceType = typeof(Artikeldetails), Name = "TabSonstiges_EpidVerwaltung_Tabelle_Marktplatz")]
        [ListViewColumn("Marktplatz", Sortable = true, SortOrder = SortOrder.Ascending, FillsFreeSpace = true, IsEditable = false)]
        public string Marktplatz { get => this._eBayMarktplatzEpidModel.Marktplatz; }

        /// <summary>
        /// The editable column has a fixed width of 250 and declares no sort order, unlike
        /// Marktplatz.
        /// </summary>
        [Display(ResourceType = typeof(Artikeldetails), Name = "TabSonstiges_EpidVerwaltung_Tabelle_Epid")]
        [ListViewColumn("Epid", Width = 250, IsEditable = true)]
        public string Epid
        {
            get => this._eBayMarktplatzEpidModel.Epid;
            set
            {
                // Equal values return early so that re-entering the same identifier raises no
                // change notification; only a real change writes through to the model and
                // notifies.
                if( this._eBayMarktplatzEpidModel.Epid == value )
                {
                    return;
                }

                this._eBayMarktplatzEpidModel.Epid = value;
                // Raised only after the model already holds the new value, so a listener that
                // reads Epid in its handler sees the updated identifier.
                this.RaisePropertyChanged();
            }
        }
    }
}
