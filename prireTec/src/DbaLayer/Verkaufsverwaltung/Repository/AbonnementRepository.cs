/*
 * Reads subscriptions from Verkauf.tAuftrag in one query and turns each result row into an
 * AbonnementBase. A VorgangAbfrage built from the filter supplies the WHERE text and its
 * parameters. The type condition is added to it before its Where and Parameter are read. The
 * static VorgangAbfrage helpers both build the address column list and read typed values back out
 * of each row. Nothing is kept between calls, so each call queries the database again.
 */
using System.Collections.Generic;
using System.Data;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using prireTec.BusinessLayer.Verkaufsverwaltung.Abonnementliste;

namespace prireTec.DbaLayer.Verkaufsverwaltung.Repository
{
    /// <summary>
    /// Liest die Abonnements der Abonnementliste aus Verkauf.tAuftrag (nType Abonnement), wie <see cref="AuftragRepository"/>
    /// die Aufträge liest (Eckdaten, Texte, Kunde, Rechnungs- und Lieferadresse), mit den Namen von Firma, Versand- und
    /// Zahlungsart, wie der Filter sie eingrenzt. Keine Datei nennt die Fälligkeit eines Abonnements: sie bleibt leer.
    /// </summary>
    public class AbonnementRepository
    {
        /// <summary>
        /// Builds a new list on every call; when no row matches it is empty, not null.
        /// </summary>
        public IEnumerable<AbonnementBase> FindAll(AbonnementFilter filter)
        {
            // The column lists and the positions subquery tell VorgangAbfrage which columns of
            // this query and which positions belong to a subscription. The subquery ties
            // tAuftragPosition to the outer row through tAuftrag.kAuftrag and leaves {0} for a
            // condition on the positions. tKunde and Rechnungsadresse name aliases of the joins
            // below, so they must stay in step with them.
            var abfrage = new VorgangAbfrage(filter, "tAuftrag",
                new[] { "tAuftrag.cAuftragsNr" },
                new[] { "tKunde.cKundenNr", "Rechnungsadresse.cFirma", "Rechnungsadresse.cName" },
                "SELECT 1 FROM Verkauf.tAuftragPosition WHERE tAuftragPosition.kAuftrag = tAuftrag.kAuftrag AND {0}");
            // Orders, offers and subscriptions share tAuftrag, and this condition keeps only the
            // subscription type. It must run before Where and Parameter are read in the next
            // statement.
            abfrage.Und("tAuftrag.nType = {0}", (int)Auftragstyp.Subscription);
            // Every join is a LEFT JOIN, so a subscription with no Eckdaten, text, customer,
            // company, shipping or payment method still comes back, with those columns null. The
            // billing address is the tAuftragAdresse row with nTyp 1 and the delivery address the
            // row with nTyp 0; a subscription with two address rows of one type would appear once
            // per combination. The three cName columns get aliases so that each is its own column
            // in the DataTable.
            DataTable tabelle = DB.getDataRows(@"SELECT tAuftrag.kAuftrag, tAuftrag.cAuftragsNr, tAuftrag.dErstellt, tAuftrag.kKunde, tKunde.cKundenNr, tAuftrag.kFirma,
                    tFirma.cName AS cFirmenname, tAuftrag.cWaehrung, tVersandArt.cName AS cVersandart, tZahlungsart.cName AS cZahlungsart,
                    tAuftragText.cAnmerkung, tAuftragText.cHinweis, tAuftragEckdaten.fWertNetto, tAuftragEckdaten.fWertBrutto, "
                + VorgangAbfrage.AdressSpalten("Rechnungsadresse", "Ra") + ", " + VorgangAbfrage.AdressSpalten("Lieferadresse", "La") + @"
                FROM Verkauf.tAuftrag
                LEFT JOIN Verkauf.tAuftragEckdaten ON tAuftragEckdaten.kAuftrag = tAuftrag.kAuftrag
                LEFT JOIN Verkauf.tAuftragText ON tAuftragText.kAuftrag = tAuftrag.kAuftrag
                LEFT JOIN dbo.tKunde ON tKunde.kKunde = tAuftrag.kKunde
                LEFT JOIN dbo.tFirma ON tFirma.kFirma = tAuftrag.kFirma
                LEFT JOIN dbo.tVersandArt ON tVersandArt.kVersandArt = tAuftrag.kVersandart
                LEFT JOIN dbo.tZahlungsart ON tZahlungsart.kZahlungsart = tAuftrag.kZahlungsart
                LEFT JOIN Verkauf.tAuftragAdresse AS Rechnungsadresse ON Rechnungsadresse.kAuftrag = tAuftrag.kAuftrag AND Rechnungsadresse.nTyp = 1
                LEFT JOIN Verkauf.tAuftragAdresse AS Lieferadresse ON Lieferadresse.kAuftrag = tAuftrag.kAuftrag AND Lieferadresse.nTyp = 0"
                + abfrage.Where, abfrage.Parameter);

            var abonnements = new List<AbonnementBase>();
            // Unlike the order list, this loop takes no cancellation token, so the whole table is
            // mapped once the query returns.
            foreach (DataRow row in tabelle.Rows)
            {
                // The Ra and La prefixes given to AdressSpalten above are the ones the address
                // fields read here, as in RacFirma or LacOrt, so changing one side means changing
                // the other. VersandlandISO comes from the delivery address, not the billing one.
                // Erstellt is the only field read directly: it is null when the column is missing
                // or holds NULL, and otherwise converted with Convert.ToDateTime.
                abonnements.Add(new AbonnementBase
                {
                    Id = VorgangAbfrage.Zahl(row, "kAuftrag"),
                    Abonnementsnummer = VorgangAbfrage.Text(row, "cAuftragsNr"),
                    Erstellt = row.Table.Columns.Contains("dErstellt") && !row.IsNull("dErstellt") ? System.Convert.ToDateTime(row["dErstellt"]) : (System.DateTime?)null,
                    KundeId = VorgangAbfrage.Zahl(row, "kKunde"),
                    KundeNr = VorgangAbfrage.Text(row, "cKundenNr"),
                    FirmaKey = VorgangAbfrage.Zahl(row, "kFirma"),
                    Firmenname = VorgangAbfrage.Text(row, "cFirmenname"),
                    Waehrung = VorgangAbfrage.Text(row, "cWaehrung"),
                    Versandartname = VorgangAbfrage.Text(row, "cVersandart"),
                    Zahlungsartname = VorgangAbfrage.Text(row, "cZahlungsart"),
                    Anmerkung = VorgangAbfrage.Text(row, "cAnmerkung"),
                    Sonstiges = VorgangAbfrage.Text(row, "cHinweis"),
                    AuftragswertNetto = VorgangAbfrage.Betrag(row, "fWertNetto"),
                    AuftragswertBrutto = VorgangAbfrage.Betrag(row, "fWertBrutto"),
                    RechnungsadresseFirma = VorgangAbfrage.Text(row, "RacFirma"),
                    RechnungsadresseVorname = VorgangAbfrage.Text(row, "RacVorname"),
                    RechnungsadresseNachname = VorgangAbfrage.Text(row, "RacName"),
                    RechnungsadresseStrasse = VorgangAbfrage.Text(row, "RacStrasse"),
                    RechnungsadresseZusatz = VorgangAbfrage.Text(row, "RacZusatz"),
                    RechnungsadresseAdressZusatz = VorgangAbfrage.Text(row, "RacAdressZusatz"),
                    RechnungsadressePlz = VorgangAbfrage.Text(row, "RacPLZ"),
                    RechnungsadresseOrt = VorgangAbfrage.Text(row, "RacOrt"),
                    RechnungsadresseBundesland = VorgangAbfrage.Text(row, "RacBundesland"),
                    RechnungsadresseLand = VorgangAbfrage.Text(row, "RacLand"),
                    LieferadresseFirma = VorgangAbfrage.Text(row, "LacFirma"),
                    LieferadresseVorname = VorgangAbfrage.Text(row, "LacVorname"),
                    LieferadresseNachname = VorgangAbfrage.Text(row, "LacName"),
                    LieferadresseStrasse = VorgangAbfrage.Text(row, "LacStrasse"),
                    LieferadresseZusatz = VorgangAbfrage.Text(row, "LacZusatz"),
                    LieferadresseAdressZusatz = VorgangAbfrage.Text(row, "LacAdressZusatz"),
                    LieferadressePlz = VorgangAbfrage.Text(row, "LacPLZ"),
                    LieferadresseOrt = VorgangAbfrage.Text(row, "LacOrt"),
                    LieferadresseBundesland = VorgangAbfrage.Text(row, "LacBundesland"),
                    LieferadresseLand = VorgangAbfrage.Text(row, "LacLand"),
                    VersandlandISO = VorgangAbfrage.Text(row, "LacISO")
                });
            }
            return abonnements;
        }
    }
}
