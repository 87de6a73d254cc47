using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tVersand.
    /// </summary>
    public class cylatroVersandList : cylatroObjectList<cylatroVersand>
    {
        /// <summary>Die Zahl der Pakete des Lieferscheins.</summary>
        public static int countForLieferschein(int kLieferschein)
        {
            return DB.getScalar<int>("SELECT COUNT(*) FROM tVersand WHERE kLieferschein = @kLieferschein", new pelriTix("@kLieferschein", kLieferschein));
        }

        /// <summary>Die Pakete des Lieferscheins.</summary>
        public static cylatroVersandList FindByLieferschein(cylatroLieferschein oLieferschein)
        {
            return FindByLieferschein(oLieferschein.kLieferschein);
        }

        /// <summary>Die Pakete des Lieferscheins.</summary>
        public static cylatroVersandList FindByLieferschein(int kLieferschein)
        {
            var lVersand = new cylatroVersandList();
            lVersand.fillListFromDB("SELECT * FROM tVersand WHERE kLieferschein = @kLieferschein", true, new pelriTix("@kLieferschein", kLieferschein));
            return lVersand;
        }

        /// <summary>
        /// Gibt den Paketen des Lieferscheins ohne Gewicht eins aus den Stammdaten: das Versandgewicht der gelieferten Artikel
        /// (tArtikel.fGewicht je Menge), zu gleichen Teilen auf alle Pakete des Lieferscheins, dazu das Zusatzgewicht der
        /// Versandart des Pakets. Gewogene Pakete behalten ihr Gewicht.
        /// </summary>
        public static void UpdateGewichtFromStammdaten(int kLieferschein)
        {
            DB.executeCommandSQL(
                "UPDATE tVersand SET fGewicht = ROUND(Lieferung.fGewicht / Lieferung.nPakete + ISNULL(tVersandArt.fZusatzGewicht, 0), 4) " +
                "FROM tVersand CROSS JOIN (SELECT ISNULL((SELECT SUM(tLieferscheinPos.fAnzahl * ISNULL(tArtikel.fGewicht, 0)) FROM tLieferscheinPos " +
                "JOIN tbestellpos ON tbestellpos.kBestellPos = tLieferscheinPos.kBestellPos JOIN tArtikel ON tArtikel.kArtikel = tbestellpos.tArtikel_kArtikel " +
                "WHERE tLieferscheinPos.kLieferschein = @kLieferschein), 0) AS fGewicht, " +
                "(SELECT COUNT(*) FROM tVersand WHERE kLieferschein = @kLieferschein) AS nPakete) Lieferung " +
                "LEFT JOIN tVersandArt ON tVersandArt.kVersandArt = tVersand.kVersandArt " +
                "WHERE tVersand.kLieferschein = @kLieferschein AND ISNULL(tVersand.fGewicht, 0) = 0",
                new pelriTix("@kLieferschein", kLieferschein));
        }

        /// <summary>Das Paket mit dem Schlüssel (kVersand), als Liste: leer, wenn es keins gibt.</summary>
        public static List<cylatroVersand> FindByVersand(int kVersand)
        {
            return FindByVersand(new[] { kVersand });
        }

        /// <summary>Die Pakete mit den Schlüsseln (kVersand).</summary>
        public static List<cylatroVersand> FindByVersand(IEnumerable<int> lSchluessel)
        {
            int[] aSchluessel = lSchluessel.Distinct().ToArray();
            var lVersand = new cylatroVersandList();
            if (aSchluessel.Length > 0)
            {
                lVersand.fillListFromDB("SELECT * FROM tVersand WHERE kVersand IN (" + string.Join(", ", aSchluessel.Select((k, i) => "@k" + i)) + ")", true,
                    aSchluessel.Select((k, i) => new pelriTix("@k" + i, k)).ToArray());
            }
            return lVersand.lObject;
        }

        /// <summary>
        /// Die Abfrage der Pakete, die je Tag der letzten Tage im Lager angelegt wurden (zu einem Lieferschein mit Ware von einem
        /// Platz des Lagers; dDatum, nAnzahl), für die Verlaufsgrafik des Dashboards: ihr {0} nimmt die Zahl der Tage.
        /// </summary>
        public SqlAbfrage getVersandCount(int kWarenLager)
        {
            return new SqlAbfrage("SELECT CONVERT(DATE, tVersand.dErstellt) AS dDatum, COUNT(*) AS nAnzahl FROM tVersand " +
                "WHERE tVersand.dErstellt >= DATEADD(DAY, -{0}, CONVERT(DATE, GETDATE())) AND EXISTS (SELECT 1 FROM tLieferscheinPos " +
                "JOIN tWarenLagerAusgang ON tWarenLagerAusgang.kLieferscheinPos = tLieferscheinPos.kLieferscheinPos " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerAusgang.kWarenLagerPlatz " +
                "WHERE tLieferscheinPos.kLieferschein = tVersand.kLieferschein AND tWarenLagerPlatz.kWarenLager = @kWarenLager) " +
                "GROUP BY CONVERT(DATE, tVersand.dErstellt)", new pelriTix("@kWarenLager", kWarenLager));
        }
    }
}
