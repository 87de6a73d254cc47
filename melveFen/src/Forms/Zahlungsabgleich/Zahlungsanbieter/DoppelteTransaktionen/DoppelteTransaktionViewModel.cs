/*
 * A read-only row model for duplicate transactions. Each property reads through to the wrapped
 * DoppelteTransaktionDbo. The attributes give every column a resource-based heading, a display
 * index from 0 to 15, a width and, in some cases, hidden visibility or a sort order.
 * DoppelteTransaktionViewModelCsvMap exports the same sixteen properties, in the same order, under
 * fixed German header texts. A new column therefore needs both a ListViewColumn attribute and a
 * Map entry to appear in the list and in the CSV export.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Shared.Patterns.Observable;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter.DoppelteTransaktionen;

internal sealed class DoppelteTransaktionViewModel : ObservableObject
{
    /// <summary>
    /// Held for the object's lifetime; the properties have no setters, so every read returns the
    /// entity's current value.
    /// </summary>
    private readonly DoppelteTransaktionDbo _entity;

    /// <summary>
    /// The entity is stored without a null check, so a null entity fails with a
    /// NullReferenceException on the first property read.
    /// </summary>
    public DoppelteTransaktionViewModel(DoppelteTransaktionDbo entity)
    {
        _entity = entity;
    }

    /// <summary>
    /// Hidden column at index 0, but the CSV map still exports it as its first field.
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Interne_Nummer_kZahlungsabgleichUmsatz")]
    [ListViewColumn(nameof(ZahlungsabgleichUmsatzId), Visibility = ListViewColumnVisibility.Invisible, Width = -1, DisplayIndex = 0)]
    public int ZahlungsabgleichUmsatzId { get => _entity.ZahlungsabgleichUmsatzId; }
    
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_TransaktionID")]
    [ListViewColumn(nameof(TransaktionsId), Width = 0, DisplayIndex = 1)]
    public string? TransaktionsId { get => _entity.TransaktionsId; }
    /// <summary>
    /// The only column with a SortOrder; sorting descending by booking date puts the newest
    /// transactions first.
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Buchungsdatum")]
    [ListViewColumn(nameof(Buchungsdatum), ValueType = ListViewValueType.DateTime, SortOrder = SortOrder.Descending, Width = -1, DisplayIndex = 2)]
    public DateTime Buchungsdatum { get => _entity.Buchungsdatum; }
    
    /// <summary>
    /// The amount of the turnover row itself; BetragZahlung at index 11 holds the amount of the
    /// assigned payment, so the two can be compared.
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Betrag")]
    [ListViewColumn(nameof(BetragUmsatz), Width = -1, DisplayIndex = 3)]
    public decimal BetragUmsatz { get => _entity.BetragUmsatz; }

    
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Waehrung")]
    [ListViewColumn(nameof(Waehrung), Width = -1, DisplayIndex = 4)]
    public string? Waehrung { get => _entity.Waehrung; }

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Sender_Empfaenger")]
    [ListViewColumn(nameof(Name), Width = -1, DisplayIndex = 5)]
    public string? Name { get => _entity.Name; }
    
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Kontonummer_IBAN")]
    [ListViewColumn(nameof(Konto), Width = -1, DisplayIndex = 6)]
    public string? Konto { get => _entity.Konto; }
    
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_BIC")]
    [ListViewColumn(nameof(Kontozusatz), Width = -1, DisplayIndex = 7)]
    public string? Kontozusatz { get => _entity.Kontozusatz; }

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Verwendungszweck")]
    [ListViewColumn(nameof(Verwendungszweck), Width = 0, DisplayIndex = 8)]
    public string? Verwendungszweck { get => _entity.Verwendungszweck; }

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Interner_Kommentar")]
    [ListViewColumn(nameof(InternerKommentar), Width = 0, DisplayIndex = 9)]
    public string? InternerKommentar { get => _entity.InternerKommentar; }

    /// <summary>
    /// Second hidden key, the number of the assigned payment; like the first, it is still written
    /// to CSV.
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Interne_Nummer_kZahlung")]
    [ListViewColumn(nameof(ZahlungId), Visibility = ListViewColumnVisibility.Invisible, Width = 0, DisplayIndex = 10)]
    public int ZahlungId { get => _entity.ZahlungId; }

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Betrag_Zahlung_zugewiesen")]
    [ListViewColumn(nameof(BetragZahlung), Width = -1, DisplayIndex = 11)]
    public decimal BetragZahlung { get => _entity.BetragZahlung; }

    /// <summary>
    /// Date of the assigned payment, shown beside its amount at index 11.
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Datum_Zahlung_zugewiesen")]
    [ListViewColumn(nameof(DatumZahlung), ValueType = ListViewValueType.DateTime, Width = -1, DisplayIndex = 12)]
    public DateTime DatumZahlung { get => _entity.DatumZahlung; }
    #region Indikator der Zahlung
    /// <summary>
    /// Indexes 13 to 15 hold order, invoice and credit note numbers, the references that link the
    /// payment to a document.
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Auftragsnummer")]
    [ListViewColumn(nameof(Auftragsnummer), Width = -1, DisplayIndex = 13)]
    public string? Auftragsnummer { get => _entity.Auftragsnummer; }

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Rechnungsnummer")]
    [ListViewColumn(nameof(Rechnungsnummer), Width = -1, DisplayIndex = 14)]
    public string? Rechnungsnummer { get => _entity.Rechnungsnummer; }

    /// <summary>
    /// Placed at display index 15, directly after the invoice number.
    /// </summary>
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Gutschriftnummer")]
    [ListViewColumn(nameof(Gutschriftsnummer), Width = -1, DisplayIndex = 15)]
    public string? Gutschriftsnummer { get => _entity.Gutschriftsnummer; }
    #endregion Indikator der Zahlung
}

/// <summary>
/// Maps the row model to CSV columns. Headers are literal German strings rather than
/// ZahlungResources keys, so the export keeps the same headers in every UI language.
/// </summary>
internal sealed class DoppelteTransaktionViewModelCsvMap
    : CsvHelper.Configuration.ClassMap<DoppelteTransaktionViewModel>
{
    /// <summary>
    /// Columns are written in the order the maps are added here, which matches the list's display
    /// indexes 0 to 15.
    /// </summary>
    public DoppelteTransaktionViewModelCsvMap()
    {
        // With useExistingMap set to true, Map reuses an existing member map for the property if
        // there is one, instead of adding a second one.
        Map<int>(m => m.ZahlungsabgleichUmsatzId, useExistingMap: true)
            .Name("Interne Nummer (kZahlungsabgleichUmsatz)");
        Map<string?>(m => m.TransaktionsId, useExistingMap: true)
            .Name("Transaktions-ID (Buchung)");
        Map<DateTime>(m => m.Buchungsdatum, useExistingMap: true)
            .Name("Buchungsdatum")
            .TypeConverter<CsvHelper.TypeConversion.DateTimeConverter>();
        Map<decimal>(m => m.BetragUmsatz, useExistingMap: true)
            .Name("Betrag")
            .TypeConverter<CsvHelper.TypeConversion.DecimalConverter>();
        Map<string?>(m => m.Waehrung, useExistingMap: true)
            .Name("Währung");
        Map<string?>(m => m.Name, useExistingMap: true)
            .Name("Sender/Empfänger der Zahlung");
        Map<string?>(m => m.Konto, useExistingMap: true)
            .Name("Kontonummer/IBAN");
        Map<string?>(m => m.Kontozusatz, useExistingMap: true)
            .Name("BIC");
        Map<string?>(m => m.Verwendungszweck, useExistingMap: true)
            .Name("Verwendungszweck");
        Map<string?>(m => m.InternerKommentar, useExistingMap: true)
            .Name("Interner Kommentar");
        // Exported although the list hides this column, so the CSV always contains both internal
        // numbers.
        Map<int>(m => m.ZahlungId, useExistingMap: true)
            .Name("Interne Nummer (kZahlung)");
        Map<decimal>(m => m.BetragZahlung, useExistingMap: true)
            .Name("Betrag (zugewiesen)")
            .TypeConverter<CsvHelper.TypeConversion.DecimalConverter>();
        Map<DateTime>(m => m.DatumZahlung, useExistingMap: true)
            .Name("Datum (Zahlung zugewiesen)")
            .TypeConverter<CsvHelper.TypeConversion.DateTimeConverter>();
        Map<string?>(m => m.Auftragsnummer, useExistingMap: true)
            .Name("Auftragsnummer");
        Map<string?>(m => m.Rechnungsnummer, useExistingMap: true)
            .Name("Rechnungsnummer");
        // Last column, matching display index 15 in the list.
        Map<string?>(m => m.Gutschriftsnummer, useExistingMap: true)
            .Name("Gutschriftsnummer");
    }
}
