/*
 * Supplies list-view data for faulty online-shop orders and their positions. The order source
 * queries InetBestellungRepository with a ShopverwaltungFilter and wraps each result in a
 * read-only view model. The order source also creates a positions source that uses the same
 * connection and keeps its own filter. The positions source raises DataChanged whenever its filter
 * changes or Refresh is called. Column captions, resource keys and default visibility are declared
 * through attributes on the view model properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using melveFen.Classes.ListView;
using prireTec.DbaLayer.Shopverwaltung.Repository;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Shopverwaltung;
using CYLATRO.Database.Entities.Dbo;

namespace melveFen.Forms.Marktplatzverwaltung.Onlineshops.FehlerhafteBestellungen;

/// <summary>
/// The settings key groups this source's persisted settings, and the positions source is nested
/// under its own IsSetting name.
/// </summary>
[HasSettings("OnlineshopFehlerhafteBestellungen")]
public class OnlineshopFehlerhafteBestellungenDataSource : ListViewDataSourceBase<OnlineshopFehlerhafteBestellungViewModel, ShopverwaltungFilter>
{
    /// <summary>
    /// The same connection instance goes to the order repository and to the positions source.
    /// </summary>
    public IDatabaseConnection Connection { get; }
    private readonly InetBestellungRepository _bestellungRepository;
    /// <summary>
    /// The filter goes to the base class, which exposes it as the Filter that GetDataInternal
    /// passes to the repository.
    /// </summary>
    public OnlineshopFehlerhafteBestellungenDataSource(IDatabaseConnection connection, ShopverwaltungFilter filter) : base(filter)
    {
        Connection = connection;
        _bestellungRepository = new InetBestellungRepository(connection);
        // The positions source is created here, but its public setter allows it to be replaced
        // afterwards.
        OnlineshopFehlerhafteBestellungPositionDataSource = new OnlineshopFehlerhafteBestellungPositionDataSource(connection);
    }
    /// <summary>
    /// Convenience overload that starts with an empty ShopverwaltungFilter.
    /// </summary>
    public OnlineshopFehlerhafteBestellungenDataSource(IDatabaseConnection connection) : this(connection, new ShopverwaltungFilter()){}
    protected override IEnumerable<OnlineshopFehlerhafteBestellungViewModel> GetDataInternal()
    {
        // Each call runs FindAll with the current filter; view models are created lazily, one per
        // order entity, as the result is enumerated, with no caching between calls.
        return _bestellungRepository.FindAll(Filter)
            .Select(item =>
            {
                var viewModel = new OnlineshopFehlerhafteBestellungViewModel(item);
                return viewModel;
            });
    }

    protected override string GetPropertyName(IListViewColumn column)
    {
        // Column-to-property mapping is delegated to the view model helper, which returns only a
        // column's explicit PropertyName.
        return OnlineshopFehlerhafteBestellungViewModel.GetPropertyName(column);
    }

    /// <summary>
    /// Persisted under this name inside the parent's settings group.
    /// </summary>
    [IsSetting("OnlineshopFehlerafteBestellungPositionen")]
    public OnlineshopFehlerhafteBestellungPositionDataSource OnlineshopFehlerhafteBestellungPositionDataSource { get; set; }
}

/// <summary>
/// Implements IListViewDataSource directly rather than through the list-view base class, so it
/// handles counting, loading and change notification itself.
/// </summary>
[HasSettings("Positionen")]
public class OnlineshopFehlerhafteBestellungPositionDataSource : global::melveFen.Classes.ListView.IListViewDataSource<OnlineshopFehlerhafteBestellungPositionViewModel>
{
    private readonly OnlineshopFehlerhafteBestellungPositionRepository _positionRepository;
    /// <summary>
    /// The filter is created once and never replaced, so the handler attached in the constructor
    /// stays attached for the object's lifetime.
    /// </summary>
    private readonly prireTec.BusinessLayer.Shopverwaltung.OnlineshopFehlerhafteBestellungPositionFilter _filter = new();

    public OnlineshopFehlerhafteBestellungPositionDataSource(IDatabaseConnection connection)
    {
        // Any filter property change raises DataChanged, so a bound view reloads with the new
        // criteria.
        _filter.PropertyChanged += (sender, args) => RaiseDataChanged();
        _positionRepository = new OnlineshopFehlerhafteBestellungPositionRepository(connection);
    }

    [IsSetting("Filter")]
    public OnlineshopFehlerhafteBestellungPositionFilter Filter => _filter;
    
    public List<ShopEntity> Shops { get; set; }

    public int GetCount()
    {
        // GetCount and GetData both pass the same _filter to the repository, so they reflect the
        // same filter state.
        return _positionRepository.Count(_filter);
    }

    public IEnumerable<OnlineshopFehlerhafteBestellungPositionViewModel> GetData()
    {
        // Each call queries the repository again and projects each position entity into a new view
        // model, created lazily during enumeration.
        return _positionRepository.FindAll(_filter)
            .Select(item =>
            {
                var viewModel = new OnlineshopFehlerhafteBestellungPositionViewModel(item);
                return viewModel;
            });
    }
    
    
    /// <summary>
    /// Raised by filter changes and by Refresh, with empty event args.
    /// </summary>
    public event EventHandler<EventArgs> DataChanged;

    private void OnDataChanged(EventArgs args)
    {
        DataChanged?.Invoke(this, args);
    }

    private void RaiseDataChanged()
    {
        OnDataChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Raises DataChanged without touching the filter, so the view can re-query after data has
    /// changed elsewhere.
    /// </summary>
    public void Refresh()
    {
        RaiseDataChanged();
    }
}

/// <summary>
/// Read-only row for one order position; every column property reads straight from the entity, so
/// values never change through this object.
/// </summary>
public class OnlineshopFehlerhafteBestellungPositionViewModel : System.ComponentModel.INotifyPropertyChanged, IListViewCustomRendering
{
    private readonly OnlineshopFehlerhafteBestellungPosition _entity;

    public OnlineshopFehlerhafteBestellungPositionViewModel(OnlineshopFehlerhafteBestellungPosition entity)
    {
        _entity = entity;
    }

#pragma warning disable CS0067
    public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

#pragma warning restore CS0067
    
    /// <summary>
    /// Browsable(false) keeps it out of property grids, and the column is hidden by default. A null
    /// InetBestellungId is shown as 0.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Interne_Nummer")]
    [ListViewColumn("Interne Nummer", Width = -1, Visibility = ListViewColumnVisibility.Hidden)]
    public int Id => _entity.InetBestellungId ?? 0;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Artikelnummer")]
    [ListViewColumn("Artikelnummer")]
    public string Artikelnummer => _entity.Artikelnummer;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Beschreibung")]
    [ListViewColumn("Beschreibung")]
    public string Name => _entity.Name;

    /// <summary>
    /// Shows the entity's Anzahl under the property name Menge; the column caption stays "Anzahl".
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Anzahl")]
    [ListViewColumn("Anzahl")]
    public decimal Menge => _entity.Anzahl;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_VK_netto")]
    [ListViewColumn("VK netto")]
    public decimal VkNetto => _entity.VkNetto;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_MwSt")]
    [ListViewColumn("MwSt")]
    public decimal MwSt => _entity.MwSt;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_VK_brutto")]
    [ListViewColumn("VK brutto")]
    public decimal VkBrutto => _entity.VkBrutto;
    
    /// <summary>
    /// The entity's BruttoGesamt is shown as "Bruttokosten" and hidden until the user enables it.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Bruttokosten")]
    [ListViewColumn("Bruttokosten", Visibility = ListViewColumnVisibility.Hidden)]
    public decimal BruttoGesamt => _entity.BruttoGesamt;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Einheit")]
    [ListViewColumn("Einheit", Visibility = ListViewColumnVisibility.Hidden)]
    public string Einheit => _entity.Einheit;

    /// <summary>
    /// Does nothing, so position rows render with the list view's default appearance.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
        return;
    }
}

/// <summary>
/// Read-only row for one faulty order; unlike the position row, its Id is a non-nullable order id
/// taken as is.
/// </summary>
public class OnlineshopFehlerhafteBestellungViewModel : System.ComponentModel.INotifyPropertyChanged, IListViewCustomRendering
{
    private readonly OnlineshopFehlerhafteBestellungBase _entity;

    public OnlineshopFehlerhafteBestellungViewModel(OnlineshopFehlerhafteBestellungBase entity)
    {
        _entity = entity;
    }

    /// <summary>
    /// Returns the column's PropertyName only when it is non-empty, and null otherwise, including
    /// for a null column. For example, a column with PropertyName "" yields null; there is no
    /// fallback to the caption.
    /// </summary>
    public static string? GetPropertyName(IListViewColumn? column)
    {
        if (column == null)
        {
            return null;
        }

        if (!string.IsNullOrEmpty(column.PropertyName))
        {
            return column.PropertyName;
        }

        return null;
    }

#pragma warning disable CS0067
    public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

#pragma warning restore CS0067

    /// <summary>
    /// Hidden by default and excluded from property grids, like the position row's Id.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Interne_Nummer")]
    [ListViewColumn("Interne Nummer", Width = -1, Visibility = ListViewColumnVisibility.Hidden)]
    public int Id => _entity.InetBestellungId;

    /// <summary>
    /// Nullable, so orders without a timestamp show an empty creation-date cell.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Erstelldatum")]
    [ListViewColumn("Erstelldatum")]
    public DateTime? Timestamp => _entity.Timestamp;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Bestellnummer")]
    [ListViewColumn("Bestellnummer")]
    public string? InetBestNr => _entity.InetBestNr;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Firma")]
    [ListViewColumn("Kunde Firma")]
    public string? RechnungFirma => _entity.RechnungFirma;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Name")]
    [ListViewColumn("Kunde Name")]
    public string? RechnungName => _entity.RechnungName;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Vorname")]
    [ListViewColumn("Kunde Vorname")]
    public string? RechnungVorname => _entity.RechnungVorname;

    /// <summary>
    /// The billing street, PLZ, town, country, phone and mail columns are hidden by default, while
    /// company and names stay visible.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Strasse")]
    [ListViewColumn("Kunde Strasse", Visibility = ListViewColumnVisibility.Hidden)]
    public string? RechnungStrasse => _entity.RechnungStrasse;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_PLZ")]
    [ListViewColumn("Kunde PLZ", Visibility = ListViewColumnVisibility.Hidden)]
    public string? RechnungPlz => _entity.RechnungPlz;

    /// <summary>
    /// The town column is bound to the entity's RechnungPLZ member, which differs only in case from
    /// the RechnungPlz used for the PLZ column.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Ort")]
    [ListViewColumn("Kunde Ort", Visibility = ListViewColumnVisibility.Hidden)]
    public string? RechnungPLZ => _entity.RechnungPLZ;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Land")]
    [ListViewColumn("Kunde Land", Visibility = ListViewColumnVisibility.Hidden)]
    public string? RechnungLand => _entity.RechnungLand;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Telefonnummer")]
    [ListViewColumn("Kunde Telefonnr.", Visibility = ListViewColumnVisibility.Hidden)]
    public string? RechnungTel => _entity.RechnungTel;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_FehlerhafteBestellung_Kunde_Mail")]
    [ListViewColumn("Kunde Mail", Visibility = ListViewColumnVisibility.Hidden)]
    public string? RechnungMail => _entity.RechnungMail;

    /// <summary>
    /// The delivery address columns are visible by default; only the delivery phone and mail start
    /// hidden.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Lieferung_Firma")]
    [ListViewColumn("Lieferung Firma")]
    public string? LieferFirma => _entity.LieferFirma;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Lieferung_Nachname")]
    [ListViewColumn("Lieferung Nachname")]
    public string? LieferName => _entity.LieferName;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Lieferung_Vorname")]
    [ListViewColumn("Lieferung Vorname")]
    public string? LieferVorname => _entity.LieferVorname;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Lieferung_Strasse")]
    [ListViewColumn("Lieferung Straße")]
    public string? LieferStrasse => _entity.LieferStrasse;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Lieferung_PLZ")]
    [ListViewColumn("Lieferung PLZ")]
    public string? LieferPlz => _entity.LieferPlz;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Lieferung_Ort")]
    [ListViewColumn("Lieferung Ort")]
    public string? LieferOrt => _entity.LieferOrt;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Lieferung_Land")]
    [ListViewColumn("Lieferung Land")]
    public string? LieferLand => _entity.LieferLand;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Lieferung_Telefonnummer")]
    [ListViewColumn("Lieferung Telefonnr.", Visibility = ListViewColumnVisibility.Hidden)]
    public string? LieferTel => _entity.LieferTel;

    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Lieferung_Mail")]
    [ListViewColumn("Lieferung Mail", Visibility = ListViewColumnVisibility.Hidden)]
    public string? LieferMail => _entity.LieferMail;

    /// <summary>
    /// The order comment is shown as a visible column.
    /// </summary>
    [Display(ResourceType = typeof(MarktplatzOnlineshopResources), Name = "ListViewColumn_DisplayAttribute_Kommentar")]
    [ListViewColumn("Kommentar")]
    public string? Kommentar => _entity.Kommentar;

    /// <summary>
    /// Carries no column attributes, so it is exposed for code rather than declared as a list
    /// column.
    /// </summary>
    public int ShopId => _entity.ShopId;

    /// <summary>
    /// Does nothing, so order rows render with the list view's default appearance.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
        return;
    }
}
