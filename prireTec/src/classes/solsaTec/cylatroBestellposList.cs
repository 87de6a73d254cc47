namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tbestellpos.
    /// </summary>
    public class cylatroBestellposList : cylatroObjectList<cylatroBestellpos>
    {
        /// <summary>
        /// Die Positionen des Auftrags, die noch nicht ganz geliefert sind, mit der schon gelieferten Menge in fAnzahlGeliefert
        /// (Summe der Lieferscheinpositionen).
        /// </summary>
        public void fillNichtGeliefertePositionenByAuftrag(int kBestellung, bool bLeeren)
        {
            fillListFromDB(@"SELECT tbestellpos.*, ISNULL(Geliefert.fAnzahl, 0) AS fAnzahlGeliefert
                             FROM tbestellpos
                             LEFT JOIN (SELECT kBestellPos, SUM(fAnzahl) AS fAnzahl FROM tLieferscheinPos GROUP BY kBestellPos) AS Geliefert
                                 ON Geliefert.kBestellPos = tbestellpos.kBestellPos
                             WHERE tbestellpos.tBestellung_kBestellung = @kBestellung
                             AND tbestellpos.nAnzahl > ISNULL(Geliefert.fAnzahl, 0)",
                bLeeren, new pelriTix("@kBestellung", kBestellung));
        }
    }
}
