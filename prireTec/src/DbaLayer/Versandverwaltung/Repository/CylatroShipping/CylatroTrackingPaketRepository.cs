/*
 * Builds one filtered query over registered tracking packages and maps each row to a flat
 * CylatroTrackingPaketBase. Each object carries the package, delivery note, order, shipping
 * method, company and both order addresses. A VorgangAbfrage is built from the search columns and
 * a per-position subquery, then narrowed with one Und condition for each filter value that is set.
 * Its Where text and Parameter list are then appended to the fixed SELECT. Every join after
 * tPackage to tVersand is a LEFT JOIN, so a package with no delivery note or order still appears,
 * with those fields empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYLATRO.Wawi.TrackAndTrace.Configuration.Contract;
using prireTec.BusinessLayer.Versandverwaltung;
using prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket;
using prireTec.DbaLayer.Verkaufsverwaltung.Repository;

namespace prireTec.DbaLayer.Versandverwaltung.Repository.CylatroShipping
{
    /// <summary>
    /// Liest die Pakete, die die Sendungsverfolgung registriert hat (Shipping.tPackage mit ihrem dbo.tVersand), mit Lieferschein,
    /// Auftrag, Versandart, Firma und den Adressen des Auftrags, wie der Filter sie eingrenzt, das neueste zuerst.
    /// </summary>
    public class CylatroTrackingPaketRepository
    {
        public IEnumerable<CylatroTrackingPaketBase> FindAll(CylatroTrackingPackageFilter filter)
        {
            // The column names in these arrays, and the subquery, refer to the aliases tVersand,
            // tLieferschein, tAuftrag, tKunde and Rechnungsadresse from the FROM below. The
            // subquery is correlated through tAuftrag.kAuftrag, so renaming a join alias there
            // means changing it here as well.
            var abfrage = new VorgangAbfrage(filter, "tAuftrag",
                new[] { "tVersand.cIdentCode", "tLieferschein.cLieferscheinNr", "tAuftrag.cAuftragsNr" },
                new[] { "tKunde.cKundenNr", "Rechnungsadresse.cFirma", "Rechnungsadresse.cName" },
                "SELECT 1 FROM Verkauf.tAuftragPosition WHERE tAuftragPosition.kAuftrag = tAuftrag.kAuftrag AND {0}");
            // A value of 0 for Versandart or TrackingServiceProvider means no restriction, so each
            // Und is added only for a non-zero choice. SendungsZustand uses null for "no
            // restriction" instead, so status 0 can still be filtered on.
            if (filter.Versandart != 0)
                abfrage.Und("tVersand.kVersandArt = {0}", filter.Versandart);
            if (filter.TrackingServiceProvider != 0)
                abfrage.Und("tPackage.nTrackAndTraceProvider = {0}", filter.TrackingServiceProvider);
            if (filter.SendungsZustand.HasValue)
                abfrage.Und("tPackage.nTrackingStatus = {0}", filter.SendungsZustand.Value);
            // Der Zeitraum gilt dem Lieferscheindatum, wenn er dafür gewählt ist, sonst dem Anlegen des Pakets.
            string datum = filter.Zeitraum?.Modus == VersandZeitraum.ZeitraumModus.LieferscheinDatum ? "tLieferschein.dErstellt" : "tVersand.dErstellt";
            // With no Zeitraum at all, datum falls back to tVersand.dErstellt and neither bound is
            // added. Von and Bis are each optional and both inclusive, so setting only Von gives a
            // range that is open at the end.
            if (filter.Zeitraum?.Von != null)
                abfrage.Und(datum + " >= {0}", filter.Zeitraum.Von.Value);
            if (filter.Zeitraum?.Bis != null)
                abfrage.Und(datum + " <= {0}", filter.Zeitraum.Bis.Value);

            // abfrage.Where is joined straight after the last join condition with no separator,
            // while ORDER BY brings its own leading space, so the Where text must start with
            // whitespace or be empty for the SQL to parse. The address columns come from
            // AdressSpalten with the prefixes Ra and La, which the Rac… and Lac… reads below
            // depend on; Mail, Tel and Fax are added by hand under the same naming.
            // Rechnungsadresse is the address with nTyp 1 and Lieferadresse the one with nTyp 0.
            // If an order has two addresses of the same nTyp, the package is returned once for
            // each match.
            DataTable tabelle = DB.getDataRows(@"SELECT tVersand.kVersand, tVersand.kLieferschein, tLieferschein.kBestellung, tAuftrag.kKunde, tVersand.cIdentCode,
                    tVersand.dErstellt, tVersand.nStatus, tPackage.nTrackingStatus, tPackage.dRegistriert, tPackage.dNaechsteAbfrage, tPackage.nTrackAndTraceProvider,
                    tLieferschein.cLieferscheinNr, tAuftrag.cAuftragsNr, tVersandArt.cName AS cVersandart, tFirma.cName AS cFirmaName, "
                + VorgangAbfrage.AdressSpalten("Rechnungsadresse", "Ra") + ", " + VorgangAbfrage.AdressSpalten("Lieferadresse", "La") + @",
                    Rechnungsadresse.cMail AS RacMail, Rechnungsadresse.cTel AS RacTel, Rechnungsadresse.cFax AS RacFax,
                    Lieferadresse.cMail AS LacMail, Lieferadresse.cTel AS LacTel, Lieferadresse.cFax AS LacFax
                FROM Shipping.tPackage
                JOIN dbo.tVersand ON tVersand.kVersand = tPackage.kVersand
                LEFT JOIN dbo.tLieferschein ON tLieferschein.kLieferschein = tVersand.kLieferschein
                LEFT JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = tLieferschein.kBestellung
                LEFT JOIN dbo.tKunde ON tKunde.kKunde = tAuftrag.kKunde
                LEFT JOIN dbo.tVersandArt ON tVersandArt.kVersandArt = tVersand.kVersandArt
                LEFT JOIN dbo.tFirma ON tFirma.kFirma = tAuftrag.kFirma
                LEFT JOIN Verkauf.tAuftragAdresse AS Rechnungsadresse ON Rechnungsadresse.kAuftrag = tAuftrag.kAuftrag AND Rechnungsadresse.nTyp = 1
                LEFT JOIN Verkauf.tAuftragAdresse AS Lieferadresse ON Lieferadresse.kAuftrag = tAuftrag.kAuftrag AND Lieferadresse.nTyp = 0"
                + abfrage.Where + " ORDER BY tVersand.kVersand DESC", abfrage.Parameter);

            var pakete = new List<CylatroTrackingPaketBase>();
            foreach (DataRow row in tabelle.Rows)
            {
                // Id and kVersand both take the package key. TrackingStatus and the three dates go
                // through a column check and a null check, so a NULL leaves them null rather than
                // 0.
                pakete.Add(new CylatroTrackingPaketBase
                {
                    Id = VorgangAbfrage.Zahl(row, "kVersand"),
                    kVersand = VorgangAbfrage.Zahl(row, "kVersand"),
                    kLieferschein = VorgangAbfrage.Zahl(row, "kLieferschein"),
                    kBestellung = VorgangAbfrage.Zahl(row, "kBestellung"),
                    kKunde = VorgangAbfrage.Zahl(row, "kKunde"),
                    TrackingId = VorgangAbfrage.Text(row, "cIdentCode"),
                    ErstelltAm = Datum(row, "dErstellt"),
                    TrackingStatus = row.Table.Columns.Contains("nTrackingStatus") && !row.IsNull("nTrackingStatus") ? Convert.ToInt32(row["nTrackingStatus"]) : (int?)null,
                    RegisteredAt = Datum(row, "dRegistriert"),
                    NextUpdateAttempt = Datum(row, "dNaechsteAbfrage"),
                    Lieferscheinnummer = VorgangAbfrage.Text(row, "cLieferscheinNr"),
                    Auftragsnummer = VorgangAbfrage.Text(row, "cAuftragsNr"),
                    TrackingServiceProvider = (TrackAndTraceProvider)VorgangAbfrage.Zahl(row, "nTrackAndTraceProvider"),
                    Versandart = VorgangAbfrage.Text(row, "cVersandart"),
                    VersandStatus = VorgangAbfrage.Zahl(row, "nStatus"),
                    Firma = VorgangAbfrage.Text(row, "cFirmaName"),
                    LieferadresseTitel = VorgangAbfrage.Text(row, "LacTitel"),
                    LieferadresseFirma = VorgangAbfrage.Text(row, "LacFirma"),
                    LieferadresseNachname = VorgangAbfrage.Text(row, "LacName"),
                    LieferadresseVorname = VorgangAbfrage.Text(row, "LacVorname"),
                    LieferadresseZusatz = VorgangAbfrage.Text(row, "LacZusatz"),
                    LieferadresseStrasse = VorgangAbfrage.Text(row, "LacStrasse"),
                    LieferadressePlz = VorgangAbfrage.Text(row, "LacPLZ"),
                    LieferadresseOrt = VorgangAbfrage.Text(row, "LacOrt"),
                    LieferadresseBundesland = VorgangAbfrage.Text(row, "LacBundesland"),
                    LieferadresseLand = VorgangAbfrage.Text(row, "LacLand"),
                    LieferadresseMail = VorgangAbfrage.Text(row, "LacMail"),
                    LieferadresseTelefon = VorgangAbfrage.Text(row, "LacTel"),
                    LieferadresseAnrede = VorgangAbfrage.Text(row, "LacAnrede"),
                    LieferadresseAdressZusatz = VorgangAbfrage.Text(row, "LacAdressZusatz"),
                    LieferadresseFax = VorgangAbfrage.Text(row, "LacFax"),
                    RechnungsadresseTitel = VorgangAbfrage.Text(row, "RacTitel"),
                    RechnungsadresseFirma = VorgangAbfrage.Text(row, "RacFirma"),
                    RechnungsadresseVorname = VorgangAbfrage.Text(row, "RacVorname"),
                    RechnungsadresseNachname = VorgangAbfrage.Text(row, "RacName"),
                    RechnungsadresseZusatz = VorgangAbfrage.Text(row, "RacZusatz"),
                    RechnungsadresseAdressZusatz = VorgangAbfrage.Text(row, "RacAdressZusatz"),
                    RechnungsadresseStrasse = VorgangAbfrage.Text(row, "RacStrasse"),
                    RechnungsadressePlz = VorgangAbfrage.Text(row, "RacPLZ"),
                    RechnungsadresseOrt = VorgangAbfrage.Text(row, "RacOrt"),
                    RechnungsadresseLand = VorgangAbfrage.Text(row, "RacLand"),
                    RechnungsadresseMail = VorgangAbfrage.Text(row, "RacMail"),
                    RechnungsadresseTelefon = VorgangAbfrage.Text(row, "RacTel"),
                    RechnungsadresseFax = VorgangAbfrage.Text(row, "RacFax")
                });
            }
            return pakete;
        }

        /// <summary>
        /// Returns null when the column is absent from the result or holds NULL, and otherwise the
        /// value from Convert.ToDateTime. The column check lets the same helper serve dErstellt,
        /// dRegistriert and dNaechsteAbfrage.
        /// </summary>
        private static DateTime? Datum(DataRow row, string spalte) => row.Table.Columns.Contains(spalte) && !row.IsNull(spalte) ? Convert.ToDateTime(row[spalte]) : (DateTime?)null;
    }
}
