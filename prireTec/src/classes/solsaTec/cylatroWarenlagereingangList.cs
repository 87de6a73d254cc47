using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWarenLagerEingang; dazu die Auswertungen der Wareneingänge aus Lieferantenbestellungen
    /// für die Artikelstatistik.
    /// </summary>
    public class cylatroWarenlagereingangList : cylatroObjectList<cylatroWarenlagereingang>
    {
        private const string cVonLieferant =
            "FROM tWarenLagerEingang " +
            "JOIN tLieferantenBestellungPos ON tLieferantenBestellungPos.kLieferantenBestellungPos = tWarenLagerEingang.kLieferantenBestellungPos " +
            "JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung ";

        /// <summary>
        /// Füllt die Liste mit den Wareneingängen mit Bestand auf dem Lagerplatz im Lager, deren Artikel die Eingabe als
        /// Artikelnummer, EAN, HAN oder UPC trägt, nach Charge und MHD, wo angegeben; die ältesten zuerst. Dazu
        /// cLagerArtikel des Artikels.
        /// </summary>
        public void fillWarenLagerEingangDataByArtNrChargeMHD(string cEingabe, int kWarenLager, int kWarenLagerPlatz, string cCharge = "", string cMHD = "")
        {
            DateTime dMHD;
            bool bMHD = DateTime.TryParse(cMHD, out dMHD);
            fillListFromDB(
                "SELECT tWarenLagerEingang.*, tArtikel.cLagerArtikel FROM tWarenLagerEingang " +
                "JOIN tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz " +
                "WHERE (tArtikel.cArtNr = @cEingabe OR tArtikel.cBarcode = @cEingabe OR tArtikel.cHAN = @cEingabe OR tArtikel.cUPC = @cEingabe) " +
                "AND tWarenLagerPlatz.kWarenLager = @kWarenLager AND tWarenLagerEingang.kWarenLagerPlatz = @kWarenLagerPlatz " +
                "AND tWarenLagerEingang.fAnzahlAktuell > 0 " +
                (string.IsNullOrEmpty(cCharge) ? "" : "AND tWarenLagerEingang.cChargenNr = @cCharge ") +
                (bMHD ? "AND CONVERT(DATE, tWarenLagerEingang.dMHD) = @dMHD " : "") +
                "ORDER BY tWarenLagerEingang.dErstellt, tWarenLagerEingang.kWarenLagerEingang",
                true,
                new pelriTix("@cEingabe", cEingabe ?? ""), new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz),
                new pelriTix("@cCharge", cCharge ?? ""), new pelriTix("@dMHD", bMHD ? (object)dMHD.Date : DBNull.Value));
        }

        /// <summary>Der Bestand aller Wareneingänge der Liste.</summary>
        public decimal getMengeGesamt()
        {
            return this.Sum(oEingang => (decimal)oEingang.fAnzahlAktuell);
        }

        /// <summary>Der erste Wareneingang des Artikels aus einer Bestellung bei einem der Lieferanten; ohne einen jetzt.</summary>
        public static DateTime getErsterLieferantenArtikelWareneingangDatum(int kArtikel, cylatroLieferantList lLieferanten)
        {
            List<cylatroLieferant> lListe = (List<cylatroLieferant>)lLieferanten ?? new List<cylatroLieferant>();
            if (lListe.Count == 0)
                return DateTime.Now;
            var lParameter = new List<pelriTix> { new pelriTix("@kArtikel", kArtikel) };
            lParameter.AddRange(lListe.Select((oLieferant, i) => new pelriTix("@kLieferant" + i, oLieferant.kLieferant)));
            string cErster = DB.getScalar(
                "SELECT MIN(tWarenLagerEingang.dErstellt) " + cVonLieferant +
                "WHERE tWarenLagerEingang.kArtikel = @kArtikel AND tLieferantenBestellung.kLieferant IN (" +
                string.Join(", ", lListe.Select((oLieferant, i) => "@kLieferant" + i)) + ")",
                lParameter.ToArray());
            DateTime dErster;
            return DateTime.TryParse(cErster, CultureInfo.CurrentCulture, DateTimeStyles.None, out dErster) ? dErster : DateTime.Now;
        }

        /// <summary>
        /// Der durchschnittliche Einkaufspreis je Monat der Wareneingänge des Artikels aus Bestellungen beim Lieferanten
        /// (Spalten Monat und die Firma des Lieferanten).
        /// </summary>
        public static cylatroObjectList<cylatroObject> getEKVerlaufJeLieferantArtikelJeMonat(int kLieferant, int kArtikel, DateTime dVon, DateTime dBis)
        {
            DataTable oVerlauf = DB.getDataRows(
                "SELECT CONVERT(CHAR(7), tWarenLagerEingang.dErstellt, 120) AS Monat, AVG(tWarenLagerEingang.fEKEinzel) AS fEK " + cVonLieferant +
                "WHERE tWarenLagerEingang.kArtikel = @kArtikel AND tLieferantenBestellung.kLieferant = @kLieferant " +
                "AND tWarenLagerEingang.dErstellt >= @dVon AND tWarenLagerEingang.dErstellt <= @dBis " +
                "GROUP BY CONVERT(CHAR(7), tWarenLagerEingang.dErstellt, 120) ORDER BY Monat",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kLieferant", kLieferant), new pelriTix("@dVon", dVon), new pelriTix("@dBis", dBis));
            var oLieferant = new cylatroLieferant();
            oLieferant.fillFromDB(kLieferant);
            string cReihe = string.IsNullOrEmpty(oLieferant.cFirma) ? kLieferant.ToString(CultureInfo.InvariantCulture) : oLieferant.cFirma;
            var lVerlauf = new cylatroObjectList<cylatroObject>();
            foreach (DataRow oRow in oVerlauf.Rows)
            {
                var oZeile = new cylatroObject();
                oZeile.addOrSetMember(jallaZahistoryList.cSpalteMonat, Convert.ToString(oRow["Monat"], CultureInfo.InvariantCulture), SqlDbType.NVarChar);
                oZeile.addOrSetMember(cReihe, Convert.ToString(Math.Round(Convert.ToDecimal(oRow["fEK"], CultureInfo.InvariantCulture), 4), CultureInfo.CurrentCulture), SqlDbType.Decimal);
                lVerlauf.Add(oZeile);
            }
            return lVerlauf;
        }
    }
}
