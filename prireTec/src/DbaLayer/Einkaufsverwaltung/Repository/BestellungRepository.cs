/*
 * Builds and runs the query behind the supplier order list. FindAll creates one
 * EinkaufListenabfrage over tLieferantenBestellung with left joins to supplier, warehouse, user,
 * the customer's address and a per-order aggregate of the lines. It then narrows it step by step:
 * price requests are excluded, the filter mode limits the status values through Staende, and the
 * confirmation flag, period and four search texts are applied. Finally Lesen maps each row to a
 * BestellungBase. The static status groups are shared by several modes, so changing one group
 * changes every mode that uses it.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste;
using prireTec.classes.solsaTec;
using static prireTec.DbaLayer.Einkaufsverwaltung.Repository.EinkaufListenabfrage;
using Modus = prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungFilter.FilterModus;
using Status = prireTec.classes.solsaTec.cylatroLieferantenbestellung.Status;

namespace prireTec.DbaLayer.Einkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Lieferantenbestellungen der Bestellungsliste mit Lieferant, Lager, Benutzer, den Summen ihrer Positionen
    /// und dem Kunden einer Streckengeschäftsbestellung.
    /// </summary>
    public class BestellungRepository
    {
        /// <summary>
        /// Status groups for the filter modes. Offen is also used by Überfällig and
        /// DropShippingOffen, so a status added here appears in those modes as well.
        /// </summary>
        private static readonly Status[] Offen = { Status.Offen, Status.offen_Anlegt, Status.offen_Best, Status.offen_Gedruckt, Status.Angelegt, Status.Erstellt, Status.NichtAbgeschlossen };
        /// <summary>
        /// Also used by Überfällig and DropShippingGesendet.
        /// </summary>
        private static readonly Status[] InBearbeitung = { Status.InBearbeitung, Status.Bearbeitung, Status.BestellungInBearbeitung };
        /// <summary>
        /// Also used by Überfällig and DropShippingGesendet.
        /// </summary>
        private static readonly Status[] Teilgeliefert = { Status.Teilgeliefert, Status.restOffen };
        /// <summary>
        /// Used by Abgeschlossen and DropShippingAbgeschlossen; the latter only adds the
        /// drop-shipping flag.
        /// </summary>
        private static readonly Status[] Abgeschlossen = { Status.Abgeschlossen, Status.BestellungAbgeschlossen, Status.geliefertAbgeschlossen, Status.KomplettGeliefert, Status.komplettGeliefert, Status.Geliefert };

        /// <summary>The repository as the list uses it, reading from the program's database.</summary>
        public static BestellungRepository LoadUsingStandardImplementations()
        {
            // The repository holds no state, so a new instance per call is enough.
            return new BestellungRepository();
        }

        /// <summary>Die Bestellungen, die der Filter wählt, die neueste zuerst.</summary>
        public IEnumerable<BestellungBase> FindAll(BestellungFilter filter)
        {
            // The Positionen subquery sums the lines per order: net is fMenge × fEKNetto, and
            // gross adds fUST as a percentage, e.g. 2 × 10.00 at 19 gives 20.00 net and 23.80
            // gross. Orders without lines get NULL sums from the LEFT JOIN. The tAdresse join
            // takes only the customer's standard address of type 1. nAlter counts the day
            // boundaries between creation and now. The price-request exclusion comes before any
            // mode, so no mode can show price requests.
            var abfrage = new EinkaufListenabfrage(
                    @"tLieferantenBestellung.kLieferantenBestellung, tLieferantenBestellung.cEigeneBestellnummer, tLieferantenBestellung.dErstellt, tLieferant.cFirma AS cLieferant,
                      tLieferantenBestellung.dGemailt, tLieferantenBestellung.dGefaxt, tLieferantenBestellung.dGedruckt, tLieferantenBestellung.dAngemahnt,
                      tLieferantenBestellung.cInternerKommentar, tLieferantenBestellung.cFremdbelegnummer, tLieferantenBestellung.nBestaetigt, tLieferantenBestellung.dLieferdatum,
                      tLieferantenBestellung.cDruckAnmerkung, tWarenLager.cName AS cWarenLager, tLieferantenBestellung.dExportiert, tBenutzer.cName AS cBenutzer,
                      tLieferantenBestellung.cBezugsAuftragsNummer, Positionen.fSummeNetto, Positionen.fSummeBrutto, Positionen.nAnzahlPositionen, Positionen.fMengeGeliefert,
                      Positionen.fGesamtmenge, tKunde.cKundenNr, tAdresse.cFirma AS cKundeFirma, tAdresse.cVorname AS cKundeVorname, tAdresse.cName AS cKundeName,
                      DATEDIFF(DAY, tLieferantenBestellung.dErstellt, GETDATE()) AS nAlter, tLieferantenBestellung.cLieferanschrift, tLieferantenBestellung.nStatus,
                      tLieferantenBestellung.kInboundRefId, tLieferantenBestellung.nHatEingangsrechnung, tLieferantenBestellung.nManuellAbgeschlossen",
                    @"tLieferantenBestellung
                      LEFT JOIN tLieferant ON tLieferant.kLieferant = tLieferantenBestellung.kLieferant
                      LEFT JOIN tWarenLager ON tWarenLager.kWarenLager = tLieferantenBestellung.kLager
                      LEFT JOIN tBenutzer ON tBenutzer.kBenutzer = tLieferantenBestellung.kBenutzer
                      LEFT JOIN tKunde ON tKunde.kKunde = tLieferantenBestellung.kKunde
                      LEFT JOIN tAdresse ON tAdresse.kKunde = tKunde.kKunde AND tAdresse.nStandard = 1 AND tAdresse.nTyp = 1
                      LEFT JOIN (SELECT kLieferantenBestellung, SUM(fMenge * fEKNetto) AS fSummeNetto, SUM(fMenge * fEKNetto * (100 + fUST) / 100) AS fSummeBrutto,
                                        COUNT(*) AS nAnzahlPositionen, SUM(fMengeGeliefert) AS fMengeGeliefert, SUM(fMenge) AS fGesamtmenge
                                 FROM tLieferantenBestellungPos GROUP BY kLieferantenBestellung) AS Positionen
                             ON Positionen.kLieferantenBestellung = tLieferantenBestellung.kLieferantenBestellung",
                    "tLieferantenBestellung.kLieferantenBestellung")
                .Wo("tLieferantenBestellung.nStatus <> {0}", (int)Status.Preisanfrage);
            // A mode not listed here adds no status condition, leaving only the price-request
            // exclusion.
            switch (filter.Modus)
            {
                case Modus.Offen:
                    Staende(abfrage, Offen);
                    break;
                // Bestellt and Versendet belong to no shared group; Bestellt is also added by hand
                // to Überfällig and DropShippingOffen.
                case Modus.Freigegeben:
                    Staende(abfrage, new[] { Status.Bestellt, Status.Versendet });
                    break;
                case Modus.InBearbeitung:
                    Staende(abfrage, InBearbeitung);
                    break;
                case Modus.Teilgeliefert:
                    Staende(abfrage, Teilgeliefert);
                    break;
                case Modus.Abgeschlossen:
                    Staende(abfrage, Abgeschlossen);
                    break;
                // Overdue means a delivery date before now, together with an unfinished status
                // that includes Bestellt and Ueberfaellig. A NULL dLieferdatum does not compare as
                // earlier in SQL, so orders without a delivery date never appear here.
                case Modus.Überfällig:
                    abfrage.Wo("tLieferantenBestellung.dLieferdatum < GETDATE()");
                    Staende(abfrage, Offen.Concat(InBearbeitung).Concat(Teilgeliefert).Concat(new[] { Status.Bestellt, Status.Ueberfaellig }));
                    break;
                // The drop-shipping modes first restrict to nDropShipping = 1 and then apply their
                // own status sets; Gesendet counts in-progress and partly delivered orders
                // together with Dropshipping.
                case Modus.DropShippingOffen:
                    abfrage.Wo("tLieferantenBestellung.nDropShipping = 1");
                    Staende(abfrage, Offen.Concat(new[] { Status.Bestellt }));
                    break;
                case Modus.DropShippingGesendet:
                    abfrage.Wo("tLieferantenBestellung.nDropShipping = 1");
                    Staende(abfrage, InBearbeitung.Concat(Teilgeliefert).Concat(new[] { Status.Dropshipping }));
                    break;
                case Modus.DropShippingAbgeschlossen:
                    abfrage.Wo("tLieferantenBestellung.nDropShipping = 1");
                    Staende(abfrage, Abgeschlossen);
                    break;
            }

            // ISNULL treats an unset confirmation like 0, so orders with NULL nBestaetigt count as
            // unconfirmed.
            if (filter.NurUnbestaetigte)
                abfrage.Wo("ISNULL(tLieferantenBestellung.nBestaetigt, 0) = 0");
            // The position search is wrapped in an EXISTS subquery over the order's lines, so an
            // order matching on several lines still yields one row rather than one per line. The
            // period applies to the creation date, and the sort puts the newest created first.
            return abfrage
                .Zeitraum(filter.Zeitraum, "tLieferantenBestellung.dErstellt")
                .Suche(filter.VorgangSuche, "{0}", "tLieferantenBestellung.cEigeneBestellnummer", "tLieferantenBestellung.cFremdbelegnummer")
                .Suche(filter.LieferantSuche, "{0}", "tLieferant.cFirma", "tLieferant.cLiefNr")
                .Suche(filter.KundeSuche, "{0}", "tKunde.cKundenNr", "tAdresse.cFirma", "tAdresse.cName")
                .Suche(filter.PositionSuche, @"EXISTS (SELECT 1 FROM tLieferantenBestellungPos WHERE tLieferantenBestellungPos.kLieferantenBestellung = tLieferantenBestellung.kLieferantenBestellung
                                                 AND {0})", "tLieferantenBestellungPos.cArtNr", "tLieferantenBestellungPos.cName", "tLieferantenBestellungPos.cLieferantenArtNr")
                .Lesen(filter.CustomSqlText, "tLieferantenBestellung.dErstellt DESC", row =>
                {
                    // Read once and reused for both MengeGeliefert and the percentage.
                    var gesamtmenge = Betrag(row, "fGesamtmenge");
                    var geliefert = Betrag(row, "fMengeGeliefert");
                    // ProzentGeliefert returns 0 for a zero total, such as an order without lines,
                    // instead of dividing by it; otherwise 3 of 12 delivered gives 25. Status is
                    // the stored integer cast to the enum.
                    return new BestellungBase
                    {
                        Id = Zahl(row, "kLieferantenBestellung"),
                        Bestellnummer = Text(row, "cEigeneBestellnummer"),
                        Erstellt = Datum(row, "dErstellt"),
                        LieferantName = Text(row, "cLieferant"),
                        Gemailt = Datum(row, "dGemailt"),
                        Gefaxt = Datum(row, "dGefaxt"),
                        Gedruckt = Datum(row, "dGedruckt"),
                        Angemahnt = Datum(row, "dAngemahnt"),
                        InternerKommentar = Text(row, "cInternerKommentar"),
                        Fremdbelegnummer = Text(row, "cFremdbelegnummer"),
                        Bestaetigt = Ja(row, "nBestaetigt"),
                        Lieferdatum = Datum(row, "dLieferdatum"),
                        DruckAnmerkung = Text(row, "cDruckAnmerkung"),
                        WarenLagerName = Text(row, "cWarenLager"),
                        Exportiert = Datum(row, "dExportiert"),
                        BenutzerName = Text(row, "cBenutzer"),
                        BezugsAuftragsNummer = Text(row, "cBezugsAuftragsNummer"),
                        SummePositionenNetto = Betrag(row, "fSummeNetto"),
                        SummePositionenBrutto = Betrag(row, "fSummeBrutto"),
                        AnzahlPositionen = Zahl(row, "nAnzahlPositionen"),
                        MengeGeliefert = geliefert,
                        ProzentGeliefert = gesamtmenge == 0 ? 0 : geliefert * 100 / gesamtmenge,
                        Gesamtmenge = gesamtmenge,
                        KundenNr = Text(row, "cKundenNr"),
                        KundeFirma = Text(row, "cKundeFirma"),
                        KundeVorname = Text(row, "cKundeVorname"),
                        KundeName = Text(row, "cKundeName"),
                        AlterBestellung = ZahlOderNull(row, "nAlter"),
                        Lieferanschrift = Text(row, "cLieferanschrift"),
                        Status = (Status)Zahl(row, "nStatus"),
                        InboundRefId = Zahl(row, "kInboundRefId"),
                        HatEingangsrechnung = Ja(row, "nHatEingangsrechnung"),
                        ManuellAbgeschlossen = Ja(row, "nManuellAbgeschlossen")
                    };
                });
        }

        /// <summary>
        /// Adds one IN condition listing the numeric values of the given statuses, joined with
        /// commas. Modes that combine groups pass them as one sequence, so they get a single
        /// condition.
        /// </summary>
        private static void Staende(EinkaufListenabfrage abfrage, IEnumerable<Status> staende)
        {
            abfrage.Wo("tLieferantenBestellung.nStatus IN (" + string.Join(", ", staende.Select(s => (int)s)) + ")");
        }
    }
}
