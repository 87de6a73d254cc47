/*
 * Wraps one reconciliation account entity for display as a list-view row, exposing name,
 * description, IBAN, BIC and holder as read-only columns in display order 1 to 5 with localized
 * headers. Each property reads through to the entity on every access, so it reflects the entity's
 * current value but raises no change notification of its own.
 */
using System.ComponentModel.DataAnnotations;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Shared.Patterns.Observable;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter.Kontoauswahl;

internal sealed class KontoauswahlViewModel(ZahlungsabgleichKontoEntity accountEntity) : ObservableObject
{
    public ZahlungsabgleichKontoEntity AccountEntity { get; } = accountEntity;

    [Display(ResourceType = typeof(Resources.ZahlungResources), Name = nameof(Resources.ZahlungResources.ListView_Zahlung_Column_Bezeichnung)),
     ListViewColumn(nameof(Bezeichnung), Width = -1, DisplayIndex = 1)]
    public string Bezeichnung => AccountEntity.Name;

    [Display(ResourceType = typeof(Resources.ZahlungResources), Name = nameof(Resources.ZahlungResources.ListView_Zahlung_Column_Beschreibung)),
     ListViewColumn(nameof(Beschreibung), Width = -1, DisplayIndex = 2)]
    public string Beschreibung => AccountEntity.Beschreibung;

    /// <summary>
    /// The column key is the literal "IBAN" rather than the property name, as are the keys of the
    /// BIC and holder columns, unlike the first two columns.
    /// </summary>
    [Display(ResourceType = typeof(Resources.ZahlungResources), Name = nameof(Resources.ZahlungResources.ListView_Zahlung_Column_IBAN)),
     ListViewColumn("IBAN", Width = -1, DisplayIndex = 3)]
    public string Iban => AccountEntity.IBAN;

    [Display(ResourceType = typeof(Resources.ZahlungResources), Name = nameof(Resources.ZahlungResources.ListView_Zahlung_Column_BIC)),
     ListViewColumn("BIC", Width = -1, DisplayIndex = 4)]
    public string Bic => AccountEntity.BIC;

    [Display(ResourceType = typeof(Resources.ZahlungResources), Name = nameof(Resources.ZahlungResources.ListView_Zahlung_Column_Kontoinhaber)),
     ListViewColumn("Kontoinhaber", Width = -1, DisplayIndex = 5)]
    public string Inhaber => AccountEntity.Inhaber;
}
