using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Rangliste eines Artikels über die Zeit: sein Anteil in Prozent am Umsatz oder Gewinn aller nicht stornierten
    /// Aufträge, je Monat der letzten zwei Jahre.
    /// </summary>
    public class jallaZarankingzeitraumList
    {
        /// <summary>Anteil am Umsatz (netto, nach Rabatt, in Standardwährung).</summary>
        public const string cTypUmsatz = "Umsatz";

        /// <summary>Anteil am Gewinn (DB1: Umsatz weniger Einkauf; ohne Einkaufspreis zählt der Verkaufspreis).</summary>
        public const string cTypGewinn = "Gewinn";

        private const string cFormelUmsatz =
            "(ISNULL(tbestellpos.fVKNetto, 0.0) * ISNULL(tbestellpos.nAnzahl, 0.0) * (1 - (ISNULL(tbestellpos.fRabatt, 0)) / 100)) / ISNULL(tbestellung.fFaktor, 1.0)";

        private const string cFormelGewinn =
            "(ISNULL(tbestellpos.fVKNetto, 0.0) * ISNULL(tbestellpos.nAnzahl, 0.0) * (1 - (ISNULL(tbestellpos.fRabatt, 0)) / 100) - (ISNULL(tbestellpos.fEKNetto, ISNULL(tbestellpos.fVKNetto, 0.0)) * ISNULL(tbestellpos.nAnzahl, 0.0))) / ISNULL(tbestellung.fFaktor, 1.0)";

        /// <summary>
        /// Je Monat (Spalte Monat) der Anteil des Artikels in Prozent (Spalte <see cref="cTypGewinn"/>, wenn
        /// cType das ist, sonst <see cref="cTypUmsatz"/>).
        /// </summary>
        public static cylatroObjectList<cylatroObject> getObjectListForChart(int kArtikel, string cType)
        {
            string cReihe = cType == cTypGewinn ? cTypGewinn : cTypUmsatz;
            string cFormel = cReihe == cTypGewinn ? cFormelGewinn : cFormelUmsatz;
            var lVerlauf = new cylatroObjectList<cylatroObject>();
            lVerlauf.fillListFromDB(
                "SELECT CONVERT(CHAR(7), tbestellung.dErstellt, 120) AS Monat, " +
                "CONVERT(DECIMAL(18, 2), CASE WHEN SUM(" + cFormel + ") = 0 THEN 0 " +
                "ELSE 100.0 * SUM(CASE WHEN tbestellpos.tArtikel_kArtikel = @kArtikel THEN " + cFormel + " ELSE 0 END) / SUM(" + cFormel + ") END) AS [" + cReihe + "] " +
                "FROM DEPRECATED.vBestellpos AS tBestellpos " +
                "JOIN DEPRECATED.vBestellung AS tBestellung ON tbestellung.kBestellung = tbestellpos.tBestellung_kBestellung " +
                "WHERE tbestellung.nStorno = 0 AND tbestellung.cType = 'B' AND tbestellung.dErstellt >= @dVon " +
                "GROUP BY CONVERT(CHAR(7), tbestellung.dErstellt, 120) ORDER BY Monat",
                false, new pelriTix("@kArtikel", kArtikel), new pelriTix("@dVon", DateTime.Now.AddYears(-2)));
            return lVerlauf;
        }
    }
}
