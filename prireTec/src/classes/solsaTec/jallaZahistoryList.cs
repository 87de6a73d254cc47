/*
 * Reads stock movements of articles from the inbound (tWarenLagerEingang) and outbound
 * (tWarenLagerAusgang) tables for statistics and charts. The one instance method fills this list
 * with the latest postings of a warehouse. The static methods return single values or build
 * separate row lists whose month column holds yyyy-MM text, so chart code can line them up by
 * Monat. Every date range is inclusive at both ends, and outbound quantities are negated only
 * where the two tables are merged into one stream of postings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Lagerhistorie eines Artikels: seine Zugänge (tWarenLagerEingang) und Abgänge (tWarenLagerAusgang), je Monat
    /// zusammengefasst für die Artikelstatistik.
    /// </summary>
    public class jallaZahistoryList : cylatroObjectList<jallaZahistory>
    {
        /// <summary>
        /// Füllt die Liste mit den letzten Bestandsbuchungen im Lager, die neueste zuerst: Zugänge (tWarenLagerEingang) mit
        /// ihrer Menge, Abgänge (tWarenLagerAusgang) mit negativer; dazu Artikelnummer (cArtNr), Platz, Charge (cChargenNr),
        /// MHD (dMHD) und der buchende Benutzer (cName).
        /// </summary>
        public void getWarenlagerEingaengeForWMSUmbuchung(int kWarenlager)
        {
            // UNION ALL keeps every posting from both tables, duplicates included. Outbound rows
            // take batch and best-before date from the inbound row they drew from through the LEFT
            // JOIN, so both stay null when no such row exists. The inner JOIN on tArtikel drops
            // postings of articles that no longer exist, while the LEFT JOIN on tBenutzer keeps
            // postings without a user. Only places of the given warehouse count, newest first,
            // capped at nAnzahlLetzteBuchungen rows.
            fillListFromDB(
                "SELECT TOP (@nAnzahl) tBuchungen.kArtikel, tArtikel.cArtNr, tBuchungen.fAnzahl, tBuchungen.dGebucht, tBuchungen.kBuchungsart, " +
                "tBuchungen.cChargenNr, tBuchungen.dMHD, tWarenLagerPlatz.cName AS Platz, tBenutzer.cName FROM (" +
                "SELECT kArtikel, kWarenLagerPlatz, fAnzahl, dErstellt AS dGebucht, kBuchungsart, cChargenNr, dMHD, kBenutzer FROM tWarenLagerEingang " +
                "UNION ALL SELECT tWarenLagerAusgang.kArtikel, tWarenLagerAusgang.kWarenLagerPlatz, -tWarenLagerAusgang.fAnzahl, tWarenLagerAusgang.dErstellt, " +
                "tWarenLagerAusgang.kBuchungsart, tWarenLagerEingang.cChargenNr, tWarenLagerEingang.dMHD, tWarenLagerAusgang.kBenutzer FROM tWarenLagerAusgang " +
                "LEFT JOIN tWarenLagerEingang ON tWarenLagerEingang.kWarenLagerEingang = tWarenLagerAusgang.kWarenLagerEingang) AS tBuchungen " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tBuchungen.kWarenLagerPlatz " +
                "JOIN tArtikel ON tArtikel.kArtikel = tBuchungen.kArtikel " +
                "LEFT JOIN tBenutzer ON tBenutzer.kBenutzer = tBuchungen.kBenutzer " +
                "WHERE tWarenLagerPlatz.kWarenLager = @kWarenlager ORDER BY tBuchungen.dGebucht DESC", true,
                new pelriTix("@nAnzahl", nAnzahlLetzteBuchungen), new pelriTix("@kWarenlager", kWarenlager));
        }

        /// <summary>Wie viele der letzten Buchungen <see cref="getWarenlagerEingaengeForWMSUmbuchung"/> lädt.</summary>
        public const int nAnzahlLetzteBuchungen = 10;

        /// <summary>Die Spalte der Monate (yyyy-MM) in den Listen für Diagramme.</summary>
        public const string cSpalteMonat = "Monat";

        /// <summary>Der Zeitpunkt der ersten Lagerbuchung des Artikels; ohne Buchung jetzt.</summary>
        public static DateTime getErsterArtikelEintrag(int kArtikel)
        {
            // MIN over both tables yields NULL when the article has no postings at all.
            string cErster = DB.getScalar(
                "SELECT MIN(dErstellt) FROM (SELECT dErstellt FROM tWarenLagerEingang WHERE kArtikel = @kArtikel " +
                "UNION ALL SELECT dErstellt FROM tWarenLagerAusgang WHERE kArtikel = @kArtikel) AS tBuchungen",
                new pelriTix("@kArtikel", kArtikel));
            DateTime dErster;
            // The text is parsed in the current culture's date format; whenever it does not parse
            // as a date, the result falls back to DateTime.Now.
            return DateTime.TryParse(cErster, CultureInfo.CurrentCulture, DateTimeStyles.None, out dErster) ? dErster : DateTime.Now;
        }

        /// <summary>Der durchschnittliche Einkaufspreis der Zugänge je Monat (Spalten Monat, EK).</summary>
        public static cylatroObjectList<cylatroObject> getEKVerlaufMonatlich(int kArtikel, DateTime dVon, DateTime dBis)
        {
            var lVerlauf = new cylatroObjectList<cylatroObject>();
            // CONVERT style 120 gives yyyy-mm-dd hh:mi:ss, and CHAR(7) keeps only the year and
            // month. Months without inbound postings produce no row. The average is taken over the
            // unit purchase prices of the postings, not weighted by quantity, and rounded to four
            // decimal places.
            lVerlauf.fillListFromDB(
                "SELECT CONVERT(CHAR(7), dErstellt, 120) AS Monat, CONVERT(DECIMAL(18, 4), AVG(fEKEinzel)) AS EK FROM tWarenLagerEingang " +
                "WHERE kArtikel = @kArtikel AND dErstellt >= @dVon AND dErstellt <= @dBis " +
                "GROUP BY CONVERT(CHAR(7), dErstellt, 120) ORDER BY Monat",
                false, new pelriTix("@kArtikel", kArtikel), new pelriTix("@dVon", dVon), new pelriTix("@dBis", dBis));
            return lVerlauf;
        }

        /// <summary>
        /// Die gebuchten Mengen des Artikels je Buchungsart und Monat, eine Liste je Buchungsart (Spalten Monat und der
        /// Name der Buchungsart).
        /// </summary>
        public static List<cylatroObjectList<cylatroObject>> getArtikelMengenZuAllenBuchungsartenChart(int kArtikel, DateTime dVon, DateTime dBis)
        {
            // Quantities from both tables are summed per posting type and month. Outbound
            // quantities keep the sign stored in tWarenLagerAusgang, unlike
            // getWarenlagerEingaengeForWMSUmbuchung. Rows come ordered by type, then by month.
            DataTable oMengen = DB.getDataRows(
                "SELECT kBuchungsart, Monat, SUM(fAnzahl) AS fMenge FROM (" +
                "SELECT kBuchungsart, CONVERT(CHAR(7), dErstellt, 120) AS Monat, fAnzahl FROM tWarenLagerEingang " +
                "WHERE kArtikel = @kArtikel AND dErstellt >= @dVon AND dErstellt <= @dBis " +
                "UNION ALL SELECT kBuchungsart, CONVERT(CHAR(7), dErstellt, 120), fAnzahl FROM tWarenLagerAusgang " +
                "WHERE kArtikel = @kArtikel AND dErstellt >= @dVon AND dErstellt <= @dBis) AS tBuchungen " +
                "GROUP BY kBuchungsart, Monat ORDER BY kBuchungsart, Monat",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@dVon", dVon), new pelriTix("@dBis", dBis));
            // dListen finds a type's list quickly, while lListen keeps the lists in first-seen
            // order, which the ORDER BY makes ascending by kBuchungsart.
            var dListen = new Dictionary<int, cylatroObjectList<cylatroObject>>();
            var lListen = new List<cylatroObjectList<cylatroObject>>();
            foreach (DataRow oRow in oMengen.Rows)
            {
                int kBuchungsart = Convert.ToInt32(oRow["kBuchungsart"], CultureInfo.InvariantCulture);
                cylatroObjectList<cylatroObject> lBuchungsart;
                // The first row of a new posting type creates its list, and later rows of that
                // type are appended to it. For example, rows (1, m1), (1, m2), (4, m1) give two
                // lists, with two rows and one row.
                if (!dListen.TryGetValue(kBuchungsart, out lBuchungsart))
                {
                    lBuchungsart = new cylatroObjectList<cylatroObject>();
                    dListen.Add(kBuchungsart, lBuchungsart);
                    lListen.Add(lBuchungsart);
                }
                var oZeile = new cylatroObject();
                oZeile.addOrSetMember(cSpalteMonat, Convert.ToString(oRow["Monat"], CultureInfo.InvariantCulture), SqlDbType.NVarChar);
                // The value column is named after the enum member of the posting type, so each
                // list carries a different column name. A number with no enum member yields its
                // digits as the name, as Enum.ToString does. The sum is stored as text in the
                // current culture, though typed as Decimal.
                oZeile.addOrSetMember(((cylatroBuchungsartBase.Buchungsart)kBuchungsart).ToString(),
                    Convert.ToString(Convert.ToDecimal(oRow["fMenge"], CultureInfo.InvariantCulture), CultureInfo.CurrentCulture), SqlDbType.Decimal);
                lBuchungsart.Add(oZeile);
            }
            // A query with no rows gives an empty outer list.
            return lListen;
        }

        /// <summary>Die Menge, die im Zeitraum vom Lager abging.</summary>
        public static double getArtikelMengeWarenausgang(int kArtikel, DateTime dVon, DateTime dBis)
        {
            // Outbound quantities are summed as stored, with no change of sign.
            return getMenge("tWarenLagerAusgang", kArtikel, dVon, dBis);
        }

        /// <summary>Die Menge, die im Zeitraum ins Lager einging.</summary>
        public static double getArtikelMengeWareneingang(int kArtikel, DateTime dVon, DateTime dBis)
        {
            return getMenge("tWarenLagerEingang", kArtikel, dVon, dBis);
        }

        private static double getMenge(string cTabelle, int kArtikel, DateTime dVon, DateTime dBis)
        {
            // The table name is concatenated into the SQL text, and its only callers pass the two
            // fixed table names above. ISNULL makes a range without postings return 0.
            string cMenge = DB.getScalar("SELECT ISNULL(SUM(fAnzahl), 0) FROM " + cTabelle + " WHERE kArtikel = @kArtikel AND dErstellt >= @dVon AND dErstellt <= @dBis",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@dVon", dVon), new pelriTix("@dBis", dBis));
            double fMenge;
            // The text is parsed with NumberStyles.Any in the current culture; text that does not
            // parse counts as 0.
            return double.TryParse(cMenge, NumberStyles.Any, CultureInfo.CurrentCulture, out fMenge) ? fMenge : 0;
        }
    }
}
