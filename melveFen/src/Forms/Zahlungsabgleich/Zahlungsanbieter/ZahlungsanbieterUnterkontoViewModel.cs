/*
 * One row of the payment provider account list, backed by the account entity of an
 * IZahlungsanbieterKontoModel. Editable properties write straight into that entity and raise
 * change notifications. The three payment-type columns are resolved through a dictionary keyed by
 * payment-type id. The column ids declared here tie the list columns to the two list-view hooks.
 * BeforeEdit limits the payment-type columns to the dictionary's entries, and BeforeRender makes
 * the holder column editable only for certain provider modules.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter;
#nullable enable
using Classes;
using Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.Models;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.Patterns.Observable;
using Models;
using Modules;
using Resources;
using System.ComponentModel.DataAnnotations;

internal sealed class ZahlungsanbieterUnterkontoViewModel
    : ObservableObject, ISupportsChangeNotification, IListViewCustomEditing, IListViewCustomRendering
{
    /// <summary>
    /// These ids are used both in the ListViewColumn attributes and in the comparison inside
    /// BeforeEdit, so both places stay in step.
    /// </summary>
    private const string ColumnIdZahlungsartUeberweisung = "Zahlungsart: Überweisung";
    private const string ColumnIdZahlungsartLastschrift = "Zahlungsart: Lastschrift";
    private const string ColumnIdZahlungsartRueckbuchung = "Zahlungsart: Rückbuchung";

    private readonly IZahlungsanbieterKontoModel _kontoModel;
    /// <summary>
    /// Keyed by payment-type id. It must contain at least one entry, because the constructor falls
    /// back to Values.First(), which throws on an empty collection.
    /// </summary>
    private readonly IReadOnlyDictionary<int, ListViewZahlungsart> _zahlungsartenDictionary;
    private readonly StatusImageDto _statusImage;

    private ListViewZahlungsart _zahlungsartUeberweisung;
    private ListViewZahlungsart _zahlungsartLastschrift;
    private ListViewZahlungsart _zahlungsartRueckbuchung;

    public ZahlungsanbieterUnterkontoViewModel(
        ZahlungsanbieterKontoViewModel zahlungsanbieter,
        IZahlungsanbieterKontoModel kontoModel,
        IReadOnlyDictionary<int, ListViewZahlungsart> zahlungsartenDictionary,
        StatusImageDto statusImage)
    {
        PaymentProviderViewModel = zahlungsanbieter;
        _kontoModel = kontoModel;
        AccountEntity = kontoModel.AccountEntity;
        _zahlungsartenDictionary = zahlungsartenDictionary;
        _statusImage = statusImage;

        // A null id becomes 0 through GetValueOrDefault. If there is no entry for the id, the
        // first dictionary value is used instead. The assignment goes through the setter, so the
        // chosen entry's kZahlungsart is written back into the entity. For example, a null
        // ZahlungsartUeberweisungId with no key 0 ends up as the first entry's id.
        ZahlungsartUeberweisung = _zahlungsartenDictionary
                                      .GetValueOrDefaultNullSafe(AccountEntity.ZahlungsartUeberweisungId.GetValueOrDefault())
                                  ?? _zahlungsartenDictionary.Values.First();

        ZahlungsartLastschrift = _zahlungsartenDictionary
                                     .GetValueOrDefaultNullSafe(AccountEntity.ZahlungsartLastschriftId.GetValueOrDefault())
                                 ?? _zahlungsartenDictionary.Values.First();

        ZahlungsartRueckbuchung = _zahlungsartenDictionary
                                      .GetValueOrDefaultNullSafe(AccountEntity.ZahlungsartRueckbuchungId.GetValueOrDefault())
                                  ?? _zahlungsartenDictionary.Values.First();
    }

    public ZahlungsanbieterKontoViewModel PaymentProviderViewModel { get; }

    public ZahlungsabgleichKontoEntity AccountEntity { get; }

    /// <summary>
    /// Delegates to the entity, so edits made through any setter here show up as soon as the entity
    /// tracks them.
    /// </summary>
    public bool HasChanged => AccountEntity.HasChanged;

    /// <summary>
    /// An account counts as linked when its model carries a ZahlungsabgleichKonto.
    /// </summary>
    public bool IsLinkedToProvider => _kontoModel.ZahlungsabgleichKonto != null;

    public string KontoIdentifikation => AccountEntity.KontoIdentifikation;

    [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Status))]
    [ListViewColumn("Status", Width = 55, DisplayIndex = 1, TextAlign = HorizontalAlignment.Center)]
    public byte[] Status
    {
        get
        {
            // Checks run in this order. An unlinked account shows Error even when automatic
            // matching is blocked. A linked, blocked account shows Warning, and every other
            // account shows Success.
            if (_kontoModel.ZahlungsabgleichKonto == null)
            {
                return _statusImage.Error;
            }

            if (_kontoModel.AccountEntity.AutomatischerAbgleichGesperrt)
            {
                return _statusImage.Warning;
            }

            return _statusImage.Success;
        }
    }

    [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Bezeichnung))]
    [ListViewColumn("Bezeichnung", Width = -1, DisplayIndex = 2)]
    public string Bezeichnung
    {
        get => AccountEntity.Name;
        // Set receives a delegate that writes into the entity, plus the current and new values.
        // The entity therefore stays the only store for the name.
        set => Set(v => AccountEntity.Name = v, AccountEntity.Name, value);
    }

    [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Beschreibung))]
    [ListViewColumn("Beschreibung", Width = -1, DisplayIndex = 3)]
    public string Beschreibung
    {
        get => AccountEntity.Beschreibung;
        set => Set(v => AccountEntity.Beschreibung = v, AccountEntity.Beschreibung, value);
    }

    [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Zahlungart_Ueberweisung))]
    [ListViewColumn(ColumnIdZahlungsartUeberweisung, Width = -1, DisplayIndex = 4)]
    public ListViewZahlungsart ZahlungsartUeberweisung
    {
        get => _zahlungsartUeberweisung;
        set
        {
            // Setting the same value again returns here, so no id is written and no notification
            // is raised.
            if (_zahlungsartUeberweisung == value)
            {
                return;
            }

            _zahlungsartUeberweisung = value;
            // The entity stores only the id of the chosen payment type. The constructor turns that
            // id back into an entry on the next load.
            AccountEntity.ZahlungsartUeberweisungId = _zahlungsartUeberweisung.Zahlungsart.kZahlungsart;
            RaisePropertyChanged(nameof(ZahlungsartUeberweisung));
        }
    }

    [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Zahlungart_Lastschrift))]
    [ListViewColumn(ColumnIdZahlungsartLastschrift, Width = -1, DisplayIndex = 5)]
    public ListViewZahlungsart ZahlungsartLastschrift
    {
        get => _zahlungsartLastschrift;
        set
        {
            if (_zahlungsartLastschrift == value)
            {
                return;
            }

            _zahlungsartLastschrift = value;
            // Same pattern as ZahlungsartUeberweisung, but for the direct-debit id.
            AccountEntity.ZahlungsartLastschriftId = _zahlungsartLastschrift.Zahlungsart.kZahlungsart;
            RaisePropertyChanged(nameof(ZahlungsartLastschrift));
        }
    }

    [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Zahlungart_Rueckbuchung))]
    [ListViewColumn(ColumnIdZahlungsartRueckbuchung, Width = -1, DisplayIndex = 6)]
    public ListViewZahlungsart ZahlungsartRueckbuchung
    {
        get => _zahlungsartRueckbuchung;
        set
        {
            if (_zahlungsartRueckbuchung == value)
            {
                return;
            }

            _zahlungsartRueckbuchung = value;
            // Same pattern, but for the reversal id.
            AccountEntity.ZahlungsartRueckbuchungId = _zahlungsartRueckbuchung.Zahlungsart.kZahlungsart;
            RaisePropertyChanged(nameof(ZahlungsartRueckbuchung));
        }
    }

    [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ZahlungsanbieterUnterkontoViewModel_AutomatischerAbgleichGesperrt))]
    [ListViewColumn("Automatischer Abgleich gesperrt", Width = -1, DisplayIndex = 7)]
    public bool AutomatischerAbgleichGesperrt
    {
        get => AccountEntity.AutomatischerAbgleichGesperrt;
        set => Set(v => AccountEntity.AutomatischerAbgleichGesperrt = v, AccountEntity.AutomatischerAbgleichGesperrt, value);
    }

    [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Zahlungart_Sichtbar))]
    [ListViewColumn("Sichtbar", Width = -1, DisplayIndex = 8)]
    public bool Visible
    {
        get => AccountEntity.Sichtbar;
        set => Set(v => AccountEntity.Sichtbar = v, AccountEntity.Sichtbar, value);
    }

    [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_IBAN))]
    [ListViewColumn("IBAN", Width = -1, DisplayIndex = 9)]
    public string Iban => AccountEntity.IBAN;

    [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_BIC))]
    [ListViewColumn("BIC", Width = -1, DisplayIndex = 10)]
    public string Bic => AccountEntity.BIC;

    [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.ListView_Zahlung_Column_Kontoinhaber))]
    [ListViewColumn("Kontoinhaber", Width = -1, DisplayIndex = 11)]
    public string Inhaber
    {
        get => AccountEntity.Inhaber;
        set => Set(v => AccountEntity.Inhaber = v, AccountEntity.Inhaber, value);
    }

    /// <summary>
    /// Returns true for the FinTs, Ebics, Xs2A, Csv and Xml modules and false for every other
    /// module id.
    /// </summary>
    private bool KontoinhaberEditable()
    {
        var moduleId = PaymentProviderViewModel.Modul.ModulId;

        if (moduleId == ZahlungsabgleichModulId.FinTs)
        {
            return true;
        }

        if (moduleId == ZahlungsabgleichModulId.Ebics)
        {
            return true;
        }

        if (moduleId == ZahlungsabgleichModulId.Xs2A)
        {
            return true;
        }

        if (moduleId == ZahlungsabgleichModulId.Csv)
        {
            return true;
        }

        if (moduleId == ZahlungsabgleichModulId.Xml)
        {
            return true;
        }

        return false;
    }

    public void BeforeEdit(ListViewBeforeEditArgs args)
    {
        // Compared against the column ids set in the ListViewColumn attributes above.
        var column = args.ColumnName;

        if (column == ColumnIdZahlungsartUeberweisung
            || column == ColumnIdZahlungsartLastschrift
            || column == ColumnIdZahlungsartRueckbuchung)
        {
            // Offers every dictionary entry, sorted by DisplayName, as the only choices. Columns
            // not matched here keep the list's default edit mode.
            args.EditMode = new RestrictedValuesEditMode(
                _zahlungsartenDictionary.Values.OrderBy(x => x.DisplayName));
        }
    }

    public void BeforeRender(ListViewRenderArgs args)
    {
        // Editability is decided while rendering by comparing the column name to the holder's
        // column id, so that id and this comparison must stay matched.
        if (args.ColumnName == "Kontoinhaber")
        {
            // For example, an account whose provider module is FinTs gets an editable holder
            // column, while any module not listed in KontoinhaberEditable makes it read-only.
            args.IsEditable = KontoinhaberEditable();
        }
    }
}
