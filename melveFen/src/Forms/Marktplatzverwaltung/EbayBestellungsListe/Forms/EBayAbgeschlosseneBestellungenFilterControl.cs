/*
 * Filter bar for closed eBay orders that ties an EbayTransactionFilter to three drop-down lists,
 * seven search boxes and a period picker. Assigning DataSource first fills the three drop-down
 * lists from the filter, then hands the filter to an object binder. The binder pairs each filter
 * property with one of the private pass-through properties below and reports errors through the
 * error provider. The refresh button and the Search event of each search box ask the filter to
 * refresh, while the clear button resets the filter and the search caches. The constructor's order
 * is needed: designer controls, then binders, then bindings, then localized cue texts.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using talteNor.Binding;
using privaNix;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonGeneral;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayTransactionList;

#endregion

namespace melveFen.Forms.Marktplatzverwaltung.EbayBestellungsListe.Forms;

[ToolboxItem(false)]
public partial class EbayAbgeschlosseneBestellungenFilterControl : cylatroUserControl, CYLATRO.Wawi.Contracts.ILocalizable
{
    /// <summary>
    /// Wraps the closed-order combo box, so the ClosedOrderFilterValue property reads and writes an
    /// enum value through this binder instead of the combo box's SelectedItem.
    /// </summary>
    private ComboBoxEnumBinder<ClosedOrderFilterValue> _comboBoxEnumBinderClosedOrderFilterValue;
    private ObjectBinder<EbayAbgeschlosseneBestellungenFilterControl, EbayTransactionFilter> _ObjectBinder;

    /// <summary>
    /// Each step depends on the one before: the binders need errorProvider and the combo box
    /// created by InitializeComponent, and InitializeBindings needs _ObjectBinder to exist.
    /// </summary>
    public EbayAbgeschlosseneBestellungenFilterControl()
    {
        InitializeComponent();
        InitializeBinders();

        InitializeBindings();

        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public EbayTransactionFilter DataSource
    {
        get => _ObjectBinder.DataSource;
        // The three lists are filled before the binder receives the filter, so that the filter's
        // selected values the binder pushes into the combo boxes are already among their items. A
        // null value sets all three lists and the binder's source to null.
        set
        {
            EbayMarktplaetze             = value?.EbayMarktplaetze;
            EbayUsers                    = value?.EbayUsers;
            ClosedOrderFilterValues      = value?.ClosedOrderFilterValues;
            _ObjectBinder.DataSource     = value;
        }
    }

    /// <summary>
    /// The private properties from here on are the control-side targets named in
    /// InitializeBindings; each one reads or writes a single control directly.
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

    private AmazonZeitraum TimePeriod
    {
        get => ZeitraumPicker.Value;
        set => ZeitraumPicker.Value = value;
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

    private string EbayVerwendungszweck
    {
        get => searchTextBoxEbayVerwendungszweck.Text;
        set => searchTextBoxEbayVerwendungszweck.Text = value;
    }

    private string EbayTransaktionsnummer
    {
        get => searchTextBoxEbayTransaktionsnummer.Text;
        set => searchTextBoxEbayTransaktionsnummer.Text = value;
    }

    /// <summary>
    /// Goes through the enum binder, so the value is typed as ClosedOrderFilterValue rather than a
    /// plain object.
    /// </summary>
    private ClosedOrderFilterValue ClosedOrderFilterValue
    {
        get => _comboBoxEnumBinderClosedOrderFilterValue.Value;
        set => _comboBoxEnumBinderClosedOrderFilterValue.Value = value;
    }
    private IEnumerable ClosedOrderFilterValues
    {
        get => (IEnumerable)comboBoxClosedOrderFilterValue.DataSource;
        set => comboBoxClosedOrderFilterValue.DataSource = value;
    }
    private string Auftragsnummer
    {
        get => searchTextBoxEbayAuftragsnummer.Text;
        set => searchTextBoxEbayAuftragsnummer.Text = value;
    }

    #region Bindings

    /// <summary>
    /// Each Bind call links a filter property, a control-side property of this class and the
    /// control that property stands for. Marketplace and user are bound to the filter's ForBinding
    /// properties, while the other eight link filter and control properties of the same name.
    /// </summary>
    private void InitializeBindings()
    {
        _ObjectBinder.Bind(filter => filter.EbayMarktplatzForBinding, control => control.EbayMarktplatz, comboBoxMarktplaetze);
        _ObjectBinder.Bind(filter => filter.EbayUserForBinding, control => control.EbayUser, comboBoxEbayUsers);

        _ObjectBinder.Bind(filter => filter.Artikelnummer,              control => control.Artikelnummer, searchTextBoxArtikelnummer);
        _ObjectBinder.Bind(filter => filter.Angebotstitel,              control => control.Angebotstitel, searchTextBoxAngebotstitel);
        _ObjectBinder.Bind(filter => filter.ClosedOrderFilterValue, control => control.ClosedOrderFilterValue, comboBoxClosedOrderFilterValue);
        _ObjectBinder.Bind(filter => filter.Angebotsnummer,             control => control.Angebotsnummer, searchTextBoxAngebotsnummer);
        _ObjectBinder.Bind(filter => filter.EbayNameKaeufer,            control => control.EbayNameKaeufer, searchTextBoxEbayNameKaeufer);
        _ObjectBinder.Bind(filter => filter.TimePeriod,                 control => control.TimePeriod, ZeitraumPicker);
        _ObjectBinder.Bind(filter => filter.EbayVerwendungszweck,       control => control.EbayVerwendungszweck, searchTextBoxEbayVerwendungszweck);
        _ObjectBinder.Bind(filter => filter.Auftragsnummer,             control => control.Auftragsnummer, searchTextBoxEbayAuftragsnummer);
        _ObjectBinder.Bind(filter => filter.EbayTransaktionsnummer,     control => control.EbayTransaktionsnummer, searchTextBoxEbayTransaktionsnummer);
    }

    #endregion

    #region Initialisation
    private void InitializeBinders()
    {
        // The control itself is the binding target, and errorProvider, created with the container
        // in InitializeComponent, is where the binder shows errors.
        _ObjectBinder               = new ObjectBinder<EbayAbgeschlosseneBestellungenFilterControl, EbayTransactionFilter>(this, errorProvider);
        _comboBoxEnumBinderClosedOrderFilterValue = new ComboBoxEnumBinder<ClosedOrderFilterValue>(comboBoxClosedOrderFilterValue);
    }
    #endregion

    #region Events

    /// <summary>
    /// With no DataSource the filter step is skipped, but the caches of all seven search boxes are
    /// still cleared.
    /// </summary>
    private void buttonClear_Click(object sender, EventArgs e)
    {
        DataSource?.ClearFilter();

        searchTextBoxAngebotsnummer.ClearSearchCache();
        searchTextBoxAngebotstitel.ClearSearchCache();
        searchTextBoxArtikelnummer.ClearSearchCache();
        searchTextBoxEbayNameKaeufer.ClearSearchCache();
        searchTextBoxEbayVerwendungszweck.ClearSearchCache();
        searchTextBoxEbayAuftragsnummer.ClearSearchCache();
        searchTextBoxEbayTransaktionsnummer.ClearSearchCache();
    }

    private void buttonRefresh_Click(object sender, EventArgs e)
    {
        // Triggers a reload of the filtered order list through the filter object; the control
        // itself holds no list.
        DataSource.Refresh();
    }

    /// <summary>
    /// Shared handler wired in the designer to the Search event of all seven search boxes, so a
    /// search in any box refreshes with every current filter value.
    /// </summary>
    private void stbGeneric_Search(object sender, SearchEventArgs e)
    {
        DataSource.Refresh();
    }

    #endregion

    #region Localizations

    /// <summary>
    /// Replaces the designer's cue texts with resource strings for six of the boxes; the
    /// Auftragsnummer box keeps the cue text set in the designer.
    /// </summary>
    public void InitializeLocalizations()
    {
        searchTextBoxArtikelnummer.CueText        = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Artikelnummer;
        searchTextBoxAngebotstitel.CueText        = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Angebotstitel;
        searchTextBoxAngebotsnummer.CueText       = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzEbayResources.EbayZuAktualisierendeAngebotsListeFilterControl_SearchTextBox_Angebotsnummer;
        searchTextBoxEbayNameKaeufer.CueText      = melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzEbayResources.EbayPreisvorschlagsListeFilterControl_SearchTextBox_Ebay_Name_Kaeufer;
        searchTextBoxEbayVerwendungszweck.CueText =
            melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzEbayResources
                   .EbayBestellungsListeGeschlossenFilterControl_SearchTextBox_Verwendungszweck;
        searchTextBoxEbayTransaktionsnummer.CueText =
            melveFen.Forms.Marktplatzverwaltung.Resources.MarktplatzEbayResources
                   .EbayBestellungsListeGeschlossenFilterControl_SearchTextBox_Transaktionsnummer;
    }

    #endregion
}
