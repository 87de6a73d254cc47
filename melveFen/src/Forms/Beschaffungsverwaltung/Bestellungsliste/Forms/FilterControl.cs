/*
 * Gives the order list a filter bar: a period picker, an "only unconfirmed" checkbox and four
 * search boxes are bound to a BestellungFilter through an ObjectBinder, so values flow between the
 * controls and the filter object. The refresh button and every search box call Refresh on that
 * filter, and the delete button calls ClearFilter. The constructor builds the controls, then the
 * binder, then the bindings, and InitializeLocalizations swaps the designer's German texts for
 * resource strings.
 */
namespace melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Forms
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Windows.Forms;

    using talteNor.Binding;

    using privaNix;

    using prireTec.BusinessLayer;
    using prireTec.BusinessLayer.Beschaffungsverwaltung;
    using prireTec.BusinessLayer.Beschaffungsverwaltung.Bestellungsliste;
    using melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Resources;

    using CYLATRO.Wawi.Contracts;

    [ToolboxItem(false)]
    public partial class FilterControl : cylatroUserControl, ILocalizable
    {
        private readonly ObjectBinder<FilterControl, BestellungFilter> _binder;

        public FilterControl()
        {
            // Must run first: the binder takes errorProvider1, and the bindings and search fields
            // use the child controls, all created here.
            InitializeComponent();

            _binder = new ObjectBinder<FilterControl, BestellungFilter>(this, errorProvider1);

            // In the designer no bindings are made and SearchFields keep the null set in
            // InitializeComponent.
            if (!DesignMode)
            {
                this.InitializeBindings();

                this.stbLieferant.SearchFields = LieferantSuchfeld.Bestellungsliste;
                this.stbVorgang.SearchFields = VorgangSuchfeld.Bestellungsliste;
                this.stbKunde.SearchFields = KundeSuchfeld.Bestellungsliste;
                this.stbPosition.SearchFields = PositionSuchfeld.Bestellungsliste;
            }
        }

        /// <summary>
        /// Übergibt das Datensource-Objekt
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal BestellungFilter DataSource
        {
            // The filter lives in the binder, so setting DataSource replaces the object all
            // bindings below read and write.
            get => this._binder.DataSource;
            set => this._binder.DataSource = value;
        }

        /// <summary>
        /// These private wrappers expose control values as properties, so the binder can address
        /// them by expression in InitializeBindings.
        /// </summary>
        private BeschaffungsZeitraum Zeitraum
        {
            get => bestellungenZeitraumPicker.Value;
            set => bestellungenZeitraumPicker.Value = value;
        }

        private bool NurUnbestaetigte
        {
            get => chkOnlyUnconfirmedOrders.Checked;
            set => chkOnlyUnconfirmedOrders.Checked = value;
        }

        private SearchParameter Lieferant
        {
            get => stbLieferant.Parameter;
            set => stbLieferant.Parameter = value;
        }

        private SearchParameter Vorgang
        {
            get => stbVorgang.Parameter;
            set => stbVorgang.Parameter = value;
        }

        private SearchParameter Position
        {
            get => stbPosition.Parameter;
            set => stbPosition.Parameter = value;
        }

        private SearchParameter Kunde
        {
            get => stbKunde.Parameter;
            set => stbKunde.Parameter = value;
        }

        /// <summary>
        /// Bound to the filter, so the filter decides whether the customer search box is visible.
        /// </summary>
        private bool ShowKundenSuche
        {
            get => stbKunde.Visible;
            set => stbKunde.Visible = value;
        }

        private void InitializeBindings()
        {
            // In each call the first expression names the BestellungFilter property and the second
            // the wrapper property of this control.
            this._binder.Bind(c => c.NurUnbestaetigte, c => c.NurUnbestaetigte, this.chkOnlyUnconfirmedOrders);
            this._binder.Bind(c => c.Zeitraum, c => c.Zeitraum, this.bestellungenZeitraumPicker);
            this._binder.Bind(c => c.LieferantSuche, c => c.Lieferant, this.stbLieferant);
            this._binder.Bind(c => c.KundeSuche, c => c.Kunde, this.stbKunde);
            // stbKunde gets a second binding, this one for its visibility rather than its search
            // parameter.
            this._binder.Bind(c => c.ShowKundenSuche, c => c.ShowKundenSuche, this.stbKunde);
            this._binder.Bind(c => c.PositionSuche, c => c.Position, this.stbPosition);
            this._binder.Bind(c => c.VorgangSuche, c => c.Vorgang, this.stbVorgang);
        }

        private void btnDeleteFilters_Click(object sender, EventArgs e)
        {
            // Needs DataSource to be set before the button is used.
            this.DataSource.ClearFilter();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.DataSource.Refresh();
        }

        /// <summary>
        /// Shared by all four search boxes: a search in any of them refreshes with the whole
        /// filter.
        /// </summary>
        private void stbGeneric_Search(object sender, EventArgs e)
        {
            this.DataSource.Refresh();
        }

        /// <inheritdoc/>
        public void InitializeLocalizations()
        {
            // Replaces the fixed cue texts and checkbox label set in InitializeComponent.
            this.stbVorgang.CueText = BestellungslisteResources.FilterControl_InitializeLocalizations_Vorgang;
            this.stbLieferant.CueText = BestellungslisteResources.FilterControl_InitializeLocalizations_Lieferant;
            this.stbKunde.CueText = BestellungslisteResources.FilterControl_InitializeLocalizations_Kunde;
            this.stbPosition.CueText = BestellungslisteResources.FilterControl_InitializeLocalizations_Position;
            this.chkOnlyUnconfirmedOrders.Text = BestellungslisteResources.FilterControl_InitializeLocalizations_nur_Unbestätigte;
        }
 
    }
}
