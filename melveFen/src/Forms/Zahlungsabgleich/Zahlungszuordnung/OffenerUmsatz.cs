/*
 * Turns one row of the open-transactions view into the object the automatic matching works on. The
 * constructor copies the row's columns and casts the stored booking type and status numbers to
 * their enums. It then scans the purpose text with each pattern group of VorgangAffixe.Instance to
 * fill six number lists. Those lists and the normalised purpose text are fixed once built, while
 * BetragOffen is the value the run keeps changing, through ApplyZahlung.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.RegexMatching;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

/// <summary>
/// A transaction of <c>Zahlungsabgleich.vOffenerUmsatz</c> as the matching takes it: its open amount, and the invoice,
/// credit note and order numbers that its purpose text holds by the number ranges (<see cref="VorgangAffixe"/>).
/// </summary>
internal sealed class OffenerUmsatz : IOffenerUmsatz
{
    /// <param name="postenScoringService">The scoring of the run that reads the transaction; the transaction's own values need none of it.</param>
    public OffenerUmsatz(cylatroVoffenerumsatz umsatz, IPostenScoringService postenScoringService, IZahlungsabgleichZahlungseingangKonto konto)
    {
        Id = umsatz.kZahlungsabgleichUmsatz;
        KontoId = umsatz.kZahlungsabgleichKonto;
        kBenutzer = umsatz.kBenutzer;
        Abgleichszeitpunkt = umsatz.dAbgleichszeitpunkt;
        Buchungsdatum = umsatz.dBuchungsdatum;
        Name = umsatz.cName;
        Konto = umsatz.cKonto;
        Kontozusatz = umsatz.cKontozusatz;
        Betrag = umsatz.fBetrag;
        // Starts from the row's open amount rather than from Betrag; ApplyZahlung lowers it from
        // there during the run.
        BetragOffen = umsatz.fBetragOffen;
        Waehrung = umsatz.cWaehrungISO;
        TransaktionId = umsatz.cTransaktionID;
        ReferenzTransaktionId = umsatz.cReferenzTransaktionID;
        Verwendungszweck = umsatz.cVerwendungszweck;
        InternerKommentar = umsatz.cInternerKommentar;
        Zusatzinformationen = umsatz.cZusatzinformationen;
        Referenz = umsatz.cReferenz;
        StatusText = umsatz.cStatusText;
        // These are plain casts: a stored code that no enum member names still becomes an enum
        // value, with no exception here.
        Buchungstyp = (ZahlungsabgleichUmsatzBuchungstyp)umsatz.nBuchungstyp;
        Status = (ZahlungsabgleichUmsatzstatus)umsatz.nStatus;
        Sichtbar = umsatz.nSichtbar;
        ZahlungsabgleichKonto = konto;

        // This line and the six scans below must follow the assignment of Verwendungszweck, or
        // they would read null.
        NormalisierterVerwendungszweck = new NormalizedString(Verwendungszweck);
        // The number-range patterns are fetched once and used for all six lists.
        var affixe = VorgangAffixe.Instance;
        // Each list joins the matches of every pattern in its group, then passes through Nummern.
        // The lists are filled separately, so one number can appear in both Rechnungen and
        // MoeglicheRechnungen.
        Rechnungen = Nummern(affixe.RegexSafeRechnungen.SelectMany(regex => regex.Matches(Verwendungszweck)));
        Gutschriften = Nummern(affixe.RegexSafeGutschriften.SelectMany(regex => regex.Matches(Verwendungszweck)));
        Auftraege = Nummern(affixe.RegexSafeAuftraege.SelectMany(regex => regex.Matches(Verwendungszweck)));
        // The keyword groups feed the Moegliche lists, which are kept apart from the number-range
        // matches above.
        MoeglicheAuftraege = Nummern(affixe.RegexKeywordAuftraege.SelectMany(regex => regex.Matches(Verwendungszweck)));
        MoeglicheRechnungen = Nummern(affixe.RegexKeywordRechnungen.SelectMany(regex => regex.Matches(Verwendungszweck)));
        MoeglicheGutschriften = Nummern(affixe.RegexKeywordGutschriften.SelectMany(regex => regex.Matches(Verwendungszweck)));
    }

    public int Id { get; set; }

    public int KontoId { get; }

    public int kBenutzer { get; set; }

    public DateTime Abgleichszeitpunkt { get; set; }

    public DateTime Buchungsdatum { get; set; }

    public string Name { get; set; }

    public string Konto { get; set; }

    public string Kontozusatz { get; set; }

    public decimal Betrag { get; set; }

    public decimal BetragOffen { get; set; }

    public string Waehrung { get; set; }

    public string TransaktionId { get; set; }

    public string ReferenzTransaktionId { get; set; }

    public string Verwendungszweck { get; set; }

    public string InternerKommentar { get; set; }

    public string Zusatzinformationen { get; set; }

    public string Referenz { get; set; }

    public string StatusText { get; set; }

    public ZahlungsabgleichUmsatzBuchungstyp Buchungstyp { get; set; }

    public ZahlungsabgleichUmsatzstatus Status { get; set; }

    public bool Sichtbar { get; set; }

    public IZahlungsabgleichZahlungseingangKonto ZahlungsabgleichKonto { get; }

    public NormalizedString NormalisierterVerwendungszweck { get; }

    public IReadOnlyCollection<string> Auftraege { get; }

    public IReadOnlyCollection<string> Rechnungen { get; }

    public IReadOnlyCollection<string> Gutschriften { get; }

    public IReadOnlyCollection<string> MoeglicheAuftraege { get; }

    public IReadOnlyCollection<string> MoeglicheRechnungen { get; }

    public IReadOnlyCollection<string> MoeglicheGutschriften { get; }

    /// <summary>
    /// Example: BetragOffen 50 and ApplyZahlung(20) leave 30. The method sets no lower bound, so an
    /// amount of 60 would leave -10.
    /// </summary>
    public void ApplyZahlung(decimal betrag)
    {
        BetragOffen -= betrag;
    }

    /// <summary>
    /// For example, Id 42, Name Muster, Betrag 19.90 and purpose RE 100 give "42 Muster 19.90 (RE
    /// 100)", with the amount written in the current culture's format.
    /// </summary>
    public override string ToString() => $"{Id} {Name} {Betrag} ({Verwendungszweck})";

    /// <summary>
    /// Removes duplicates while ignoring case, so "ab12", "AB12" and "ab13" give two entries.
    /// ToList runs the regex scans once, in the constructor, rather than on every read of a list.
    /// </summary>
    private static IReadOnlyCollection<string> Nummern(IEnumerable<string> nummern) => nummern.Distinct(StringComparer.InvariantCultureIgnoreCase).ToList();
}
