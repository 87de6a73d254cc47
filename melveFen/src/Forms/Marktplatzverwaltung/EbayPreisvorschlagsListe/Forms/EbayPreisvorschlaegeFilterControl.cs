/*
 * This is the filter bar for the eBay price offer list. Setting DataSource first fills the three
 * combo boxes with item lists taken from the filter. It then hands the filter to an ObjectBinder,
 * which pairs each private control property with a filter property and reports problems through
 * errorProvider. The clear button resets the filter and empties the search boxes' caches. The
 * refresh button and a search in any of the four search boxes call Refresh on the filter. The
 * constructor's order matters: the binders wrap controls created by InitializeComponent, and the
 * bindings need the binders.
 */
using melveFen.Forms.Marktplatzverwaltung.Resources;
using talteNor.Binding;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayPreisvorschlagsListe;
using privaNix;
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;

namespace melveFen.Forms.Marktplatzverwaltung.EbayPreisvorschlagsListe.Forms
{
    [ToolboxItem(false)]
    public partial class EbayPreisvorschlaegeFilterControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// Wraps comboBoxPreisvorschlagsTyp so the PreisvorschlagsTyp property reads and writes a
        /// typed enum value instead of a raw combo item.
        /// </summary>
        private ComboBoxEnumBinder<PreisvorschlagsTyp> _comboBoxEnumBinderPreisvorschlagsTyp;
        /// <summary>
        /// Links this control, as the view side, to the current EbayPreisvorschlagsFilter, with
        /// errorProvider as the place to show errors.
        /// </summary>
        private ObjectBinder<EbayPreisvorschlaegeFilterControl, EbayPreisvorschlagsFilter> _ObjectBinder;

        public EbayPreisvorschlaegeFilterControl()
        {
            InitializeComponent();
            InitializeBinders();
            InitializeBindings();
            InitializeLocalizations();
        }

        #region Public Members
        /// <summary>
        /// Hidden from designer serialization, so the designer never writes a filter into
        /// InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbayPreisvorschlagsFilter DataSource
        {
            get => _ObjectBinder.DataSource;
            set
            {
                // The item lists are set before the binder gets the filter, so the combo boxes
                // already hold their items when the bound selections apply. A null value clears
                // all three lists and then the binder's source.
                EbayMarktplaetze = ((EbayFilterBase)value)?.EbayMarktplaetze;
                EbayUsers = ((EbayFilterBase)value)?.EbayUsers;
                PreisvorschlagsTypen = value?.PreisvorschlagsTypen;

                _ObjectBinder.DataSource = value;
            }
        }
        #endregion

        #region Internal Members
        /// <summary>
        /// These private properties are the control-side ends named in the Bind lambdas. Each one
        /// only forwards to a child control.
        /// </summary>
        private IEnumerable EbayMarktplaetze
        {
            get => (IEnumerable)comboBoxMarktplaetze.DataSource;
            set => comboBoxMarktplaetze.DataSource = value;
        }

        private IEnumerable EbayUsers
        {
            get => (IEnumerable)comboBoxEbayUsers.DataSource;
            set => comboBoxEbayUsers.DataSource = value;
        }

        private IEnumerable PreisvorschlagsTypen
        {
            get => (IEnumerable)comboBoxPreisvorschlagsTyp.DataSource;
            set => comboBoxPreisvorschlagsTyp.DataSource = value;
        }

        /// <summary>
        /// The selection is untyped and is paired with the filter's EbayMarktplatzForBinding rather
        /// than with a typed property.
        /// </summary>
        private object EbayMarktplatz
        {
            get => comboBoxMarktplaetze.SelectedItem;
            set => comboBoxMarktplaetze.SelectedItem = value;
        }

        private object EbayUser
        {
            get => comboBoxEbayUsers.SelectedItem;
            set => comboBoxEbayUsers.SelectedItem = value;
        }

        /// <summary>
        /// This goes through the enum binder, not SelectedItem, so the filter gets a
        /// PreisvorschlagsTyp value.
        /// </summary>
        private PreisvorschlagsTyp PreisvorschlagsTyp
        {
            get => _comboBoxEnumBinderPreisvorschlagsTyp.Value;
            set => _comboBoxEnumBinderPreisvorschlagsTyp.Value = value;
        }

        private string Artikelnummer
        {
            get => searchTextBoxArtikelnummer.Text;
            set => searchTextBoxArtikelnummer.Text = value;
        }

        private string Angebotstitel
        {
            get => searchTextBoxAngebotstitel.Text;
            set => searchTextBoxAngebotstitel.Text = value;
        }

        private string Angebotsnummer
        {
            get => searchTextBoxAngebotsnummer.Text;
            set => searchTextBoxAngebotsnummer.Text = value;
        }

        private string EbayNameKaeufer
        {
            get => searchTextBoxEbayNameKaeufer.Text;
            set => searchTextBoxEbayNameKaeufer.Text = value;
        }
        #endregion

        /// <summary>
        /// Each call pairs a filter property with a control property and passes the child control
        /// that shows that value. It relies on _ObjectBinder already existing.
        /// </summary>
        private void InitializeBindings()
        {
            _ObjectBinder.Bind(
                filter => filter.EbayMarktplatzForBinding,
                control => control.EbayMarktplatz,
                comboBoxMarktplaetze);

            _ObjectBinder.Bind(
                filter => filter.EbayUserForBinding,
                control => control.EbayUser,
                comboBoxEbayUsers);

            _ObjectBinder.Bind(
                filter => filter.Artikelnummer,
                control => control.Artikelnummer,
                searchTextBoxArtikelnummer);

            _ObjectBinder.Bind(
                filter => filter.Angebotstitel,
                control => control.Angebotstitel,
                searchTextBoxAngebotstitel);

            _ObjectBinder.Bind(
                filter => filter.PreisvorschlagsTyp,
                control => control.PreisvorschlagsTyp,
                comboBoxPreisvorschlagsTyp);

            _ObjectBinder.Bind(
                filter => filter.Angebotsnummer,
                control => control.Angebotsnummer,
                searchTextBoxAngebotsnummer);

            _ObjectBinder.Bind(
                filter => filter.EbayNameKaeufer,
                control => control.EbayNameKaeufer,
                searchTextBoxEbayNameKaeufer);
        }

        /// <summary>
        /// Must run after InitializeComponent, because both binders take controls created there,
        /// and before InitializeBindings.
        /// </summary>
        private void InitializeBinders()
        {
            _ObjectBinder = new ObjectBinder<EbayPreisvorschlaegeFilterControl, EbayPreisvorschlagsFilter>(this, errorProvider);
            _comboBoxEnumBinderPreisvorschlagsTyp = new ComboBoxEnumBinder<PreisvorschlagsTyp>(comboBoxPreisvorschlagsTyp);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            // With no filter assigned, nothing is cleared on the filter side, but the search
            // caches below are still emptied.
            DataSource?.ClearFilter();

            // die SearchTextBox merkt sich die letzten Sucheingaben. Hier werden die gelöscht. Ansonsten muss der ganze Filter 2 mal geleert werden
            searchTextBoxAngebotsnummer.ClearSearchCache();
            searchTextBoxAngebotstitel.ClearSearchCache();
            searchTextBoxArtikelnummer.ClearSearchCache();
            searchTextBoxEbayNameKaeufer.ClearSearchCache();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Unlike the clear handler, there is no null check here, so a filter must already be
            // assigned.
            DataSource.Refresh();   
        }

        /// <summary>
        /// All four search boxes share this handler, so a search in any one of them refreshes using
        /// the whole filter, not just that field.
        /// </summary>
        private void stbGeneric_Search(object sender, SearchEventArgs e)
        {
            DataSource.Refresh();
        }

        #region ILocalizable Members
        /// <summary>
        /// Replaces the cue texts set in the designer with resource strings. The constructor runs
        /// this last, after the bindings are in place.
        /// </summary>
        public void InitializeLocalizations()
        {
            searchTextBoxArtikelnummer.CueText = MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Artikelnummer;
            searchTextBoxAngebotstitel.CueText = MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Angebotstitel;
            searchTextBoxAngebotsnummer.CueText = MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Angebotsnummer;
            searchTextBoxEbayNameKaeufer.CueText = MarktplatzEbayResources.EbayPreisvorschlagsListeFilterControl_SearchTextBox_Ebay_Name_Kaeufer;
        }
        #endregion
    }
}
