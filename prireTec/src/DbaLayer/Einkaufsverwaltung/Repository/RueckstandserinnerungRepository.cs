/*
 * Reads the backlog reminders, each joined to its supplier order and that order's supplier. The
 * filter can narrow them to one supplier or one order status, and can join the user's custom query
 * on the reminder key. Rows are mapped into RueckstandserinnerungBase with nullable amounts, dates
 * and status.
 */
using System.Collections.Generic;
using prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste;
using static prireTec.DbaLayer.Einkaufsverwaltung.Repository.EinkaufListenabfrage;

namespace prireTec.DbaLayer.Einkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Rückstandserinnerungen (tLieferantenBestellungErinnerung) mit ihrer Lieferantenbestellung, auf Wunsch nur die eines
    /// Lieferanten oder eines Status der Bestellung.
    /// </summary>
    public class RueckstandserinnerungRepository
    {
        /// <summary>
        /// Returns the reminders, newest first.
        /// </summary>
        public IEnumerable<RueckstandserinnerungBase> FindAll(RueckstandserinnerungFilter filter)
        {
            // Both tables have a dErstellt column. The reminder's date is therefore aliased
            // dErinnerung, while the plain dErstellt is the order's. A custom query must return
            // kLieferantenBestellungErinnerung to be joined.
            var abfrage = new EinkaufListenabfrage(
                    @"tLieferantenBestellungErinnerung.kLieferantenBestellungErinnerung, tLieferantenBestellung.cEigeneBestellnummer, tLieferant.cFirma AS cLieferant,
                      tLieferantenBestellungErinnerung.fBetragNetto, tLieferantenBestellung.dLieferdatum, tLieferantenBestellungErinnerung.dErstellt AS dErinnerung,
                      tLieferantenBestellung.dGedruckt, tLieferantenBestellung.dGemailt, tLieferantenBestellung.dGefaxt, tLieferantenBestellung.dExportiert,
                      tLieferantenBestellung.cInternerKommentar, tLieferantenBestellung.kLieferant, tLieferantenBestellung.dErstellt, tLieferantenBestellung.nStatus",
                    @"tLieferantenBestellungErinnerung
                      JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungErinnerung.kLieferantenBestellung
                      LEFT JOIN tLieferant ON tLieferant.kLieferant = tLieferantenBestellung.kLieferant",
                    "tLieferantenBestellungErinnerung.kLieferantenBestellungErinnerung");
            // With no supplier, the lifted comparison null > 0 is false, so no condition is added.
            if (filter.Lieferant?.Id > 0)
                abfrage.Wo("tLieferantenBestellung.kLieferant = {0}", filter.Lieferant.Id);
            // A missing status skips the filter the same way. Because the test is >= 0, status 0
            // still narrows the list, and only a negative value means all statuses.
            if (filter.Status?.Value >= 0)
                abfrage.Wo("tLieferantenBestellung.nStatus = {0}", filter.Status.Value);
            // BetragNetto and BestellungStatus stay null for NULL columns instead of becoming 0.
            return abfrage
                .Lesen(filter.CustomSqlText, "tLieferantenBestellungErinnerung.dErstellt DESC", row => new RueckstandserinnerungBase
                {
                    Id = Zahl(row, "kLieferantenBestellungErinnerung"),
                    EigeneBestellnummer = Text(row, "cEigeneBestellnummer"),
                    BestellungLieferant = Text(row, "cLieferant"),
                    BetragNetto = BetragOderNull(row, "fBetragNetto"),
                    BestellungLieferdatumAm = Datum(row, "dLieferdatum"),
                    ErinnerungDatumAm = Datum(row, "dErinnerung"),
                    BestellungGedrucktAm = Datum(row, "dGedruckt"),
                    BestellungGemailtAm = Datum(row, "dGemailt"),
                    BestellungGefaxtAm = Datum(row, "dGefaxt"),
                    BestellungExportiertAm = Datum(row, "dExportiert"),
                    BestellungInternerKommentar = Text(row, "cInternerKommentar"),
                    BestellungLieferantId = Zahl(row, "kLieferant"),
                    BestellungErstelltAm = Datum(row, "dErstellt"),
                    BestellungStatus = ZahlOderNull(row, "nStatus")
                });
        }
    }
}
