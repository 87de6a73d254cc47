/*
 * Builds and runs the query behind the incoming invoice list. FindAll joins each invoice to the
 * sums of its lines and hides deleted invoices. It narrows the status by the filter mode and
 * optionally limits the list to one supplier. It then applies the period on the document date and
 * three search texts before Lesen maps each row to an EingangsrechnungBase, newest created first.
 * Amounts come out twice: as summed, and multiplied by fFaktor for the supplier's currency.
 */
using System;
using System.Collections.Generic;
using prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste;
using static prireTec.DbaLayer.Einkaufsverwaltung.Repository.EinkaufListenabfrage;
using Modus = prireTec.BusinessLayer.Einkaufsverwaltung.Eingangsrechnungsliste.EingangsrechnungFilter.FilterModus;

namespace prireTec.DbaLayer.Einkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Eingangsrechnungen der Eingangsrechnungsliste mit Lieferant, Anschrift und Summen ihrer Positionen.
    /// </summary>
    public class EingangsrechnungRepository
    {
        /// <summary>Die Eingangsrechnungen, die der Filter wählt, die neueste zuerst.</summary>
        public IEnumerable<EingangsrechnungBase> FindAll(EingangsrechnungFilter filter)
        {
            // The Positionen subquery sums each invoice's lines as quantity × net price, adding
            // fMwSt as a percentage for gross, e.g. 4 × 5.00 at 7 gives 20.00 net and 21.40 gross.
            // Invoices without lines get NULL sums from the LEFT JOIN.
            var abfrage = new EinkaufListenabfrage(
                @"tEingangsrechnung.kEingangsrechnung, tEingangsrechnung.cEigeneRechnungsnummer, tEingangsrechnung.cFremdbelegnummer, tEingangsrechnung.cLieferant,
                  tEingangsrechnung.cAdresszusatz, tEingangsrechnung.cStrasse, tEingangsrechnung.cPLZ, tEingangsrechnung.cOrt, tEingangsrechnung.cLandISO, tEingangsrechnung.cBundesland,
                  tEingangsrechnung.cTel, tEingangsrechnung.cFax, tEingangsrechnung.cMobil, tEingangsrechnung.cMail, tEingangsrechnung.nStatus, tEingangsrechnung.nZahlungFreigegeben,
                  tEingangsrechnung.dBezahlt, tEingangsrechnung.dErstellt, tEingangsrechnung.dZahlungsziel, tEingangsrechnung.dBelegdatum, tEingangsrechnung.cWaehrungISO,
                  tEingangsrechnung.fFaktor, Positionen.fNetto, Positionen.fBrutto",
                @"tEingangsrechnung
                  LEFT JOIN (SELECT kEingangsrechnung, SUM(fMenge * fEKNetto) AS fNetto, SUM(fMenge * fEKNetto * (100 + fMwSt) / 100) AS fBrutto
                             FROM tEingangsrechnungPos GROUP BY kEingangsrechnung) AS Positionen ON Positionen.kEingangsrechnung = tEingangsrechnung.kEingangsrechnung",
                "tEingangsrechnung.kEingangsrechnung");
            // Gelöschte Rechnungen (nDeleted, so löscht die Liste sie) zeigt die Liste nicht mehr.
            abfrage.Wo("tEingangsrechnung.nDeleted = 0");
            // A mode not handled here adds no status condition, so non-deleted invoices of any
            // status are shown.
            switch (filter.Modus)
            {
                case Modus.Offen:
                    abfrage.Wo("tEingangsrechnung.nStatus = {0}", (int)classes.solsaTec.cylatroEingangsrechnungList.Status.nichtGebucht);
                    break;
                case Modus.Gebucht:
                    // Two statuses count as booked: Gebucht fills {0}, while komplettGebucht is
                    // concatenated into the text as its integer value.
                    abfrage.Wo("tEingangsrechnung.nStatus IN ({0}, " + (int)classes.solsaTec.cylatroEingangsrechnungList.Status.komplettGebucht + ")",
                        (int)classes.solsaTec.cylatroEingangsrechnungList.Status.Gebucht);
                    break;
                case Modus.Abgeschlossen:
                    abfrage.Wo("tEingangsrechnung.nStatus = {0}", (int)classes.solsaTec.cylatroEingangsrechnungList.Status.Ausgeglichen);
                    break;
            }

            // A supplier key of 0 or less means no supplier restriction.
            if (filter.Lieferant > 0)
                abfrage.Wo("tEingangsrechnung.kLieferant = {0}", filter.Lieferant);
            // The period applies to the document date while the sort uses the creation date, so
            // the list order can differ from the document dates. The order-number and position
            // searches sit in EXISTS subqueries, so an invoice matching through several lines
            // appears once.
            return abfrage
                .Zeitraum(filter.Zeitraum, "tEingangsrechnung.dBelegdatum")
                .Suche(filter.EingangsrechnungSuche, "{0}", "tEingangsrechnung.cEigeneRechnungsnummer", "tEingangsrechnung.cFremdbelegnummer", "tEingangsrechnung.cLieferant")
                .Suche(filter.BestellungSuche, @"EXISTS (SELECT 1 FROM tEingangsrechnungPos JOIN tLieferantenBestellungPos ON tLieferantenBestellungPos.kLieferantenBestellungPos = tEingangsrechnungPos.kLieferantenBestellungPos
                                                 JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung
                                                 WHERE tEingangsrechnungPos.kEingangsrechnung = tEingangsrechnung.kEingangsrechnung AND {0})", "tLieferantenBestellung.cEigeneBestellnummer")
                .Suche(filter.PositionSuche, @"EXISTS (SELECT 1 FROM tEingangsrechnungPos WHERE tEingangsrechnungPos.kEingangsrechnung = tEingangsrechnung.kEingangsrechnung
                                                 AND {0})", "tEingangsrechnungPos.cArtNr", "tEingangsrechnungPos.cName", "tEingangsrechnungPos.cLieferantenArtNr")
                .Lesen(filter.CustomSqlText, "tEingangsrechnung.dErstellt DESC", row =>
                {
                    // A factor of 0 is treated as 1 below, so an unset factor leaves
                    // supplier-currency amounts equal to the summed ones.
                    var faktor = Betrag(row, "fFaktor");
                    // A missing payment target becomes default(DateTime), which TageVerbleibend
                    // then treats as no target.
                    var zahlungsziel = Datum(row, "dZahlungsziel") ?? default;
                    // TageVerbleibend counts whole calendar days from today to the payment target:
                    // a target three days ahead gives 3, one two days past gives -2, and 0 where
                    // no target is set. Missing paid, created and document dates also become
                    // default(DateTime) rather than null.
                    return new EingangsrechnungBase
                    {
                        Id = Zahl(row, "kEingangsrechnung"),
                        EigeneRechnungsnummer = Text(row, "cEigeneRechnungsnummer"),
                        Fremdbelegnummer = Text(row, "cFremdbelegnummer"),
                        Lieferant = Text(row, "cLieferant"),
                        Adresszusatz = Text(row, "cAdresszusatz"),
                        Strasse = Text(row, "cStrasse"),
                        Plz = Text(row, "cPLZ"),
                        Ort = Text(row, "cOrt"),
                        LandIso = Text(row, "cLandISO"),
                        Bundesland = Text(row, "cBundesland"),
                        Tel = Text(row, "cTel"),
                        Fax = Text(row, "cFax"),
                        Mobil = Text(row, "cMobil"),
                        Mail = Text(row, "cMail"),
                        Status = Zahl(row, "nStatus"),
                        ZahlungFreigegeben = Ja(row, "nZahlungFreigegeben"),
                        Bezahlt = Datum(row, "dBezahlt") ?? default,
                        Erstellt = Datum(row, "dErstellt") ?? default,
                        Zahlungsziel = zahlungsziel,
                        Belegdatum = Datum(row, "dBelegdatum") ?? default,
                        WaehrungLieferantIso = Text(row, "cWaehrungISO"),
                        TageVerbleibend = zahlungsziel == default ? 0 : (zahlungsziel.Date - DateTime.Today).Days,
                        Netto = Betrag(row, "fNetto"),
                        Brutto = Betrag(row, "fBrutto"),
                        NettoLieferantenWaehrung = Betrag(row, "fNetto") * (faktor == 0 ? 1 : faktor),
                        BruttoLieferantenWaehrung = Betrag(row, "fBrutto") * (faktor == 0 ? 1 : faktor)
                    };
                });
        }
    }
}
