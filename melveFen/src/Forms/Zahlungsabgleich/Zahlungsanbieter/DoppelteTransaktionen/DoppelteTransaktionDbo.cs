/*
 * Holds one row of the duplicate-transaction query: a turnover from the old account, a payment
 * assigned to it, and the order, invoice and credit-note numbers reached through that payment. The
 * Column attributes map the result columns onto the properties, including the aliases
 * fBetragUmsatz, fBetragZahlung and dDatumZahlung.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter.DoppelteTransaktionen;

internal sealed class DoppelteTransaktionDbo
{
    [Column("kZahlungsabgleichUmsatz")]
    public int ZahlungsabgleichUmsatzId { get; set; }

    [Column("cTransaktionID")]
    public string? TransaktionsId { get; set; }

    [Column("dBuchungsdatum")]
    public DateTime Buchungsdatum { get; set; }

    /// <summary>
    /// Comes from the turnover's own fBetrag, while BetragZahlung comes from the payment's fBetrag,
    /// so the two can differ.
    /// </summary>
    [Column("fBetragUmsatz")]
    public decimal BetragUmsatz { get; set; }

    [Column("cWaehrungISO")]
    public string? Waehrung { get; set; }

    [Column("cName")]
    public string? Name { get; set; }

    [Column("cKonto")]
    public string? Konto { get; set; }

    [Column("cKontozusatz")]
    public string? Kontozusatz { get; set; }

    [Column("cVerwendungszweck")]
    public string? Verwendungszweck { get; set; }

    [Column("cInternerKommentar")]
    public string? InternerKommentar { get; set; }

    [Column("kZahlung")]
    public int ZahlungId { get; set; }

    [Column("fBetragZahlung")]
    public decimal BetragZahlung { get; set; }

    [Column("dDatumZahlung")]
    public DateTime DatumZahlung { get; set; }

    /// <summary>
    /// These three numbers come from left joins and stay null when the payment has no order,
    /// invoice or credit note.
    /// </summary>
    [Column("cAuftragsNr")]
    public string? Auftragsnummer { get; set; }

    [Column("cRechnungsnr")]
    public string? Rechnungsnummer { get; set; }

    [Column("cGutschriftNr")]
    public string? Gutschriftsnummer { get; set; }
}
