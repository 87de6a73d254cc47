/*
 * Provides a filter bar for the tracking package list. An ObjectBinder joins the text boxes, combo
 * boxes and date range picker to a CylatroTrackingPackageFilter. Assigning DataSource fills the
 * combo lists from that filter, and the two buttons call Refresh or ClearFilter on it. The
 * constructor must run InitializeComponent before it creates the binder and the bindings, because
 * the controls and the error provider are only created there.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using talteNor.Binding;
using privaNix;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Versandverwaltung;
using prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket;
using prireTec.BusinessLayer.Verkaufsverwaltung;
using melveFen.Forms.Versandverwaltung.Resources;

namespace melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Forms
{
    [ToolboxItem(false)]
    public partial class CylatroTrackingPaketlisteFilterControl : cylatroUserControl, ILocalizable
    {
        #region fields
        /// <summary>
        /// Ties this control's properties to the filter's properties, with errorProvider1 passed in
        /// for showing errors.
        /// </summary>
        private readonly ObjectBinder<CylatroTrackingPaketlisteFilterControl, CylatroTrackingPackageFilter> _binder;
        #endregion

        #region ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="CylatroTrackingPaketlisteFilterControl"/> class.
        /// </summary>
        public CylatroTrackingPaketlisteFilterControl()
        {
            InitializeComponent();
            // This comes after InitializeComponent because errorProvider1 is still null until that
            // method runs.
            _binder = new(this, errorProvider1);
            // Bindings and search fields are only set up at runtime. In the designer, SearchFields
            // keeps the null that InitializeComponent assigns.
            if (!DesignMode)
            {
                InitializeBindings();
                stbKunde.SearchFields = KundeSuchfeld.CylatroTrackingliste;
                stbVorgang.SearchFields = VorgangSuchfeld.CylatroTrackingliste;
            }
            // Runs in both cases and replaces the cue texts set in InitializeComponent with the
            // resource strings.
            InitializeLocalizations();
        }
        #endregion

        #region properties
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CylatroTrackingPackageFilter DataSource
        {
            get => _binder.DataSource;
            set
            {
                // The filter is cast to AuftragFilterBase and VorgangFilter to reach Versandarten,
                // Zahlungsarten and Firmen. Casting null yields null, and the null-conditional
                // access then gives null, so assigning null clears all five combo lists.
                _binder.DataSource = value;
                AvailableVersandarten = ((AuftragFilterBase)value)?.Versandarten;
                AvailableVersanddienstleister = value?.Versanddienstleister;
                AvailableZahlungsarten = ((AuftragFilterBase)value)?.Zahlungsarten;
                AvailableSendungsZustaende = value?.TrackingStates;
                AvailableFirmen = ((VorgangFilter)value)?.Firmen;
            }
        }

        /// <summary>
        /// Passes the picker's value through so that the binding for filter.Zeitraum can address it
        /// by a lambda on this control.
        /// </summary>
        private VersandZeitraum Zeitraum
        {
            get => lieferscheinZeitraumPicker.Value;
            set => lieferscheinZeitraumPicker.Value = value;
        }

        /// <summary>
        /// Each Available* property reads and writes the DataSource of one combo box, that is, the
        /// items it offers.
        /// </summary>
        private IEnumerable AvailableVersandarten
        {
            get => (IEnumerable)cmbVersandart.DataSource;
            set => cmbVersandart.DataSource = value;
        }

        private IEnumerable AvailableFirmen
        {
            get => (IEnumerable)cmbFirma.DataSource;
            set => cmbFirma.DataSource = value;
        }

        private IEnumerable AvailableVersanddienstleister
        {
            get => (IEnumerable)cmbVersanddienstleister.DataSource;
            set => cmbVersanddienstleister.DataSource = value;
        }

        private IEnumerable AvailableSendungsZustaende
        {
            get => (IEnumerable)cmbSendungsZustand.DataSource;
            set => cmbSendungsZustand.DataSource = value;
        }

        private IEnumerable AvailableZahlungsarten
        {
            get => (IEnumerable)cmbZahlungsart.DataSource;
            set => cmbZahlungsart.DataSource = value;
        }

        /// <summary>
        /// Each selection property wraps SelectedItem of one combo box and serves as the control
        /// side of a binding in InitializeBindings.
        /// </summary>
        private object Versandart
        {
            get => cmbVersandart.SelectedItem;
            set => cmbVersandart.SelectedItem = value;
        }

        private object TrackingServiceProvider
        {
            get => cmbVersanddienstleister.SelectedItem;
            set => cmbVersanddienstleister.SelectedItem = value;
        }

        private object SendungsZustaende
        {
            get => cmbSendungsZustand.SelectedItem;
            set => cmbSendungsZustand.SelectedItem = value;
        }

        private object Zahlungsart
        {
            get => cmbZahlungsart.SelectedItem;
            set => cmbZahlungsart.SelectedItem = value;
        }

        private object Firma
        {
            get => cmbFirma.SelectedItem;
            set => cmbFirma.SelectedItem = value;
        }
        #endregion

        #region methods
        /// <inheritdoc />
        public void InitializeLocalizations()
        {
            stbKunde.CueText = VersandverwaltungResources.FilterControl_CueText_Kunde;
            stbVorgang.CueText = VersandverwaltungResources.FilterControl_CueText_Vorgang;
        }

        private void InitializeBindings()
        {
            // These two bindings give only the filter property and the search box, without a
            // control-side expression as the other bindings have.
            _binder.Bind<SearchParameter>(
                filter => filter.VorgangSuche,
                stbVorgang);
            _binder.Bind<SearchParameter>(
                filter => filter.KundeSuche,
                stbKunde);
            // Selected items go through the filter's ...ForBinding properties typed as object,
            // matching the object type of SelectedItem.
            _binder.Bind<object>(
                filter => filter.VersandartForBinding,
                control => control.Versandart,
                cmbVersandart);
            _binder.Bind<object>(
                filter => filter.SendungsZustandForBinding,
                control => control.SendungsZustaende,
                cmbSendungsZustand);
            _binder.Bind<object>(
                filter => filter.ZahlungsartForBinding,
                control => control.Zahlungsart,
                cmbZahlungsart);
            _binder.Bind<object>(
                filter => filter.FirmaForBinding,
                control => control.Firma,
                cmbFirma);
            _binder.Bind<VersandZeitraum>(
                filter => filter.Zeitraum,
                control => control.Zeitraum,
                lieferscheinZeitraumPicker);
            _binder.Bind<object>(
                filter => filter.VersanddienstleisterForBinding,
                control => control.TrackingServiceProvider,
                cmbVersanddienstleister);
            // TrackingStates is bound to the status combo's item list as well, in addition to the
            // one-time assignment in the DataSource setter.
            _binder.Bind<IEnumerable>(
                filter => filter.TrackingStates,
                control => control.AvailableSendungsZustaende,
                cmbSendungsZustand);
        }

        /// <summary>
        /// DataSource must be set and must derive from VersandFilterBase. If it is null, this call
        /// throws NullReferenceException, and a filter of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ((VersandFilterBase)DataSource).Refresh();
        }

        /// <summary>
        /// Clearing is left to the filter object; this control does not reset its own combo boxes.
        /// </summary>
        private void btnDeleteFilters_Click(object sender, EventArgs e)
        {
            ((VersandFilterBase)DataSource).ClearFilter();
        }

        /// <summary>
        /// All five DropDown handlers pass the opening combo box as sender to the same helper in
        /// Global.
        /// </summary>
        private void cmbFirma_DropDown(object sender, EventArgs e)
        {
            Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
        }

        private void cmbVersandart_DropDown(object sender, EventArgs e)
        {
            Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
        }

        private void cmbZahlungsart_DropDown(object sender, EventArgs e)
        {
            Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
        }

        private void cmbVersanddienstleister_DropDown(object sender, EventArgs e)
        {
            Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
        }

        private void cmbSendungsZustand_DropDown(object sender, EventArgs e)
        {
            Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
        }
        #endregion
    }
}
