/*
 * Reads the price requests, which are supplier orders whose nStatus equals Status.Preisanfrage.
 * The query always starts with that status condition. The filter can then add unconfirmed-only, a
 * creation period, and searches on the order number, the supplier and the order's positions. Each
 * row becomes a PreisanfrageBase with nullable dates.
 */
using System.Collections.Generic;
using prireTec.BusinessLayer.Einkaufsverwaltung.Preisanfragenliste;
using static prireTec.DbaLayer.Einkaufsverwaltung.Repository.EinkaufListenabfrage;
using Status = prireTec.classes.solsaTec.cylatroLieferantenbestellung.Status;

namespace prireTec.DbaLayer.Einkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Preisanfragen: die Lieferantenbestellungen im Stand einer Preisanfrage.
    /// </summary>
    public class PreisanfrageRespository
    {
        /// <summary>Die Preisanfragen, die der Filter wählt, die neueste zuerst.</summary>
        public IEnumerable<PreisanfrageBase> FindAll(PreisanfrageFilter filter)
        {
            // Being the first condition, the status value always takes @p0.
            var abfrage = new EinkaufListenabfrage(
                    @"tLieferantenBestellung.kLieferantenBestellung, tLieferantenBestellung.cEigeneBestellnummer, tLieferant.cFirma AS cLieferant, tLieferantenBestellung.dErstellt,
                      tLieferantenBestellung.dGedruckt, tLieferantenBestellung.dGemailt, tLieferantenBestellung.dGefaxt, tLieferantenBestellung.cInternerKommentar, tLieferantenBestellung.nBestaetigt",
                    "tLieferantenBestellung LEFT JOIN tLieferant ON tLieferant.kLieferant = tLieferantenBestellung.kLieferant",
                    "tLieferantenBestellung.kLieferantenBestellung")
                .Wo("tLieferantenBestellung.nStatus = {0}", (int)Status.Preisanfrage);
            // ISNULL makes a NULL nBestaetigt count as unconfirmed, the same as 0.
            if (filter.NurUnbestaetigte)
                abfrage.Wo("ISNULL(tLieferantenBestellung.nBestaetigt, 0) = 0");
            // The order of these calls sets the @p numbers. A period adds dErstellt >= Von and <=
            // Bis, with each side left open when its value is missing, and any search without text
            // adds nothing. The position search sits inside EXISTS, so an order matches once when
            // any of its positions matches by article number or name, and is never repeated per
            // position. Newest first. Bestaetigt is true only for a nonzero value.
            return abfrage
                .Zeitraum(filter.Zeitraum, "tLieferantenBestellung.dErstellt")
                .Suche(filter.VorgangSuche, "{0}", "tLieferantenBestellung.cEigeneBestellnummer")
                .Suche(filter.LieferantSuche, "{0}", "tLieferant.cFirma", "tLieferant.cLiefNr")
                .Suche(filter.PositionSuche, @"EXISTS (SELECT 1 FROM tLieferantenBestellungPos WHERE tLieferantenBestellungPos.kLieferantenBestellung = tLieferantenBestellung.kLieferantenBestellung
                                                 AND {0})", "tLieferantenBestellungPos.cArtNr", "tLieferantenBestellungPos.cName")
                .Lesen(filter.CustomSqlText, "tLieferantenBestellung.dErstellt DESC", row => new PreisanfrageBase
                {
                    Id = Zahl(row, "kLieferantenBestellung"),
                    Preisanfrage = Text(row, "cEigeneBestellnummer"),
                    Lieferant = Text(row, "cLieferant"),
                    Erstellt = Datum(row, "dErstellt"),
                    Gedruckt = Datum(row, "dGedruckt"),
                    Gemailt = Datum(row, "dGemailt"),
                    Gefaxt = Datum(row, "dGefaxt"),
                    Kommentar = Text(row, "cInternerKommentar"),
                    Bestaetigt = Ja(row, "nBestaetigt")
                });
        }
    }
}
