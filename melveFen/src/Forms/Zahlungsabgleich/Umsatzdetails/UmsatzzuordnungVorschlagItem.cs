/*
 * Turns one scored open item from the suggestion rules into a display row for the upper list of
 * UmsatzzuordnungForm. The constructor copies the scoring's values, then reads the invoice gross
 * total for invoices and the order data for any item with an order key. Building one item can
 * therefore take up to two database queries. BetragDecimal ends up as the invoice total for
 * invoices and as the order value otherwise.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.ViewModels;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich.Zuordnung;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzdetails;

/// <summary>
/// Ein Vorschlag der Zuweisung (<see cref="UmsatzzuordnungForm"/>): eine offene Rechnung oder ein offener Auftrag, den die
/// Regeln der Vorschläge für den Umsatz gewertet haben, mit der Wertung (<see cref="Quality"/>) und den Regeln, die trafen.
/// Der Wert, das Datum, die Zahlungsart, der Benutzer und das Skonto des Auftrags werden aus Verkauf.tAuftrag gelesen.
/// </summary>
internal sealed class UmsatzzuordnungVorschlagItem : IUmsatzzuordnungVorschlag
{
    internal UmsatzzuordnungVorschlagItem(IPostenScoring scoring)
    {
        var posten = scoring.Posten;
        // An item counts as an invoice only if it implements IOffenerPostenRechnung with a
        // non-zero RechnungId. Anything else is treated as an order and keyed by BestellungId.
        var rechnungId = (posten as IOffenerPostenRechnung)?.RechnungId ?? 0;
        ZuordnungTyp = rechnungId != 0 ? ZuordnungTyp.Rechnung : ZuordnungTyp.Bestellung;
        InternerSchluessel = rechnungId != 0 ? rechnungId : posten.BestellungId;
        Bestellnummer = posten.BestellNr.Text;
        Rechnungsnummer = posten.RechnungNr.Text;
        Kundennummer = posten.KundenNr.Text;
        ExterneBestellNr = posten.ExterneBestellNr.Text;
        Name = posten.Name.Text;
        // Delivery note numbers are joined with a comma, e.g. L1 and L2 give "L1, L2". An item
        // with none gives an empty string.
        Lieferscheinnummer = string.Join(", ", posten.Lieferscheinnummern.Select(nummer => nummer.Text));
        Skontowert = posten.Skontobetrag;
        Mahnbetrag = posten.Mahngebühr;
        OffenerWert = posten.BetragOffen;
        Quality = scoring.Quality;
        Zuweisungsinfo = scoring.Zuweisungsinfo;
        if (rechnungId != 0)
        {
            Rechnungsdatum = posten.Erstellt;
            // A missing invoice row or a null gross total leaves BetragDecimal at 0.
            var rechnung = DB.getDataRows("SELECT tRechnungEckdaten.fVkBruttoGesamt FROM Rechnung.tRechnungEckdaten WHERE tRechnungEckdaten.kRechnung = @kRechnung",
                new pelriTix("@kRechnung", rechnungId)).Rows.Cast<DataRow>().FirstOrDefault();
            BetragDecimal = rechnung is null || rechnung["fVkBruttoGesamt"] is DBNull ? 0m : Convert.ToDecimal(rechnung["fVkBruttoGesamt"]);
        }

        // Without an order key the order fields keep their defaults: zero amounts and key, null
        // texts and DateTime's default date.
        if (posten.BestellungId == 0)
            return;

        // The inner join on tAuftragEckdaten means an order without that row returns no row at
        // all. The method then returns early, and for an order-only item BetragDecimal stays 0.
        // The left joins only leave the payment type and user names empty.
        var auftrag = DB.getDataRows(
            """
            SELECT tAuftrag.dErstellt, tAuftragEckdaten.fWertBrutto, tAuftrag.kZahlungsart, tZahlungsart.cName AS cZahlungsart, tBenutzer.cName AS cBenutzer, tAuftrag.fSkonto
            FROM Verkauf.tAuftrag
            JOIN Verkauf.tAuftragEckdaten ON tAuftragEckdaten.kAuftrag = tAuftrag.kAuftrag
            LEFT JOIN dbo.tZahlungsart ON tZahlungsart.kZahlungsart = tAuftrag.kZahlungsart
            LEFT JOIN dbo.tBenutzer ON tBenutzer.kBenutzer = tAuftrag.kBenutzer
            WHERE tAuftrag.kAuftrag = @kAuftrag
            """, new pelriTix("@kAuftrag", posten.BestellungId)).Rows.Cast<DataRow>().FirstOrDefault();
        if (auftrag is null)
            return;

        // Each column is checked for DBNull. A missing date becomes DateTime's default and a
        // missing amount or key becomes 0, while as string turns DBNull into null for the two
        // names.
        Bestelldatum = auftrag["dErstellt"] is DBNull ? default : Convert.ToDateTime(auftrag["dErstellt"]);
        Auftragswert = Convert.ToDecimal(auftrag["fWertBrutto"] is DBNull ? 0m : auftrag["fWertBrutto"]);
        InternerZahlungsartschluessel = auftrag["kZahlungsart"] is DBNull ? 0 : Convert.ToInt32(auftrag["kZahlungsart"]);
        Zahlungsartbezeichnung = auftrag["cZahlungsart"] as string;
        Username = auftrag["cBenutzer"] as string;
        // The discount percent is text in the current culture with at most two decimals, e.g. 2.50
        // becomes "2.5" ("2,5" under a German culture). It is null when the column is empty.
        SkontowertInProzent = auftrag["fSkonto"] is DBNull ? null : Convert.ToDecimal(auftrag["fSkonto"]).ToString("0.##");
        // For an invoice, the invoice total set above is kept; only order-only items show the
        // order value as their amount.
        if (rechnungId == 0)
            BetragDecimal = Auftragswert;
    }

    public int InternerSchluessel { get; }

    public ZuordnungTyp ZuordnungTyp { get; }

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Rechnungsnummer")]
    [ListViewColumn(header: "Rechnungsnummer", Width = 110)]
    public string Rechnungsnummer { get; }

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Auftragsnummer")]
    [ListViewColumn(header: "Auftragsnummer", Width = 110)]
    public string Bestellnummer { get; }

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Kundennummer")]
    [ListViewColumn(header: "Kundennummer", Width = 100)]
    public string Kundennummer { get; }

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Name")]
    [ListViewColumn(header: "Name", Width = 160)]
    public string Name { get; }

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Offener_Wert")]
    [ListViewColumn(header: "Offener Wert", Width = 100)]
    public decimal OffenerWert { get; }

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Wertung")]
    [ListViewColumn(header: "Wertung", Width = 60)]
    public double Quality { get; }

    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Zuweisungsinfo")]
    [ListViewColumn(header: "Zuweisungsinfo", Width = 220)]
    public string Zuweisungsinfo { get; }

    public decimal Skontowert { get; }

    public decimal Mahnbetrag { get; }

    public decimal Auftragswert { get; }

    public DateTime Bestelldatum { get; }

    public DateTime Rechnungsdatum { get; }

    public string Lieferscheinnummer { get; }

    public decimal BetragDecimal { get; }

    /// <summary>
    /// Betrag is BetragDecimal with thousands separators and two decimals in the current culture,
    /// e.g. 1234.5 gives "1,234.50" under an English culture.
    /// </summary>
    public string Betrag => BetragDecimal.ToString("N2");

    public int InternerZahlungsartschluessel { get; }

    public string Username { get; }

    public string Zahlungsartbezeichnung { get; }

    public string SkontowertInProzent { get; }

    /// <summary>Firma, Name und Vorname der Rechnungsadresse stehen zusammen in <see cref="Name"/>, wie die Regeln sie vergleichen.</summary>
    public string Firma => null;

    /// <inheritdoc cref="Firma"/>
    public string Vorname => null;

    public string ExterneBestellNr { get; }
}
