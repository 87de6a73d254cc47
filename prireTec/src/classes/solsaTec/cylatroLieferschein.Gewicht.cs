namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferschein
    {
        /// <summary>Das Versandgewicht der gelieferten Artikel (tArtikel.fGewicht je Menge der Positionen).</summary>
        public double GesamtGewicht => DB.getScalar<double>(
            "SELECT ISNULL(SUM(tLieferscheinPos.fAnzahl * ISNULL(tArtikel.fGewicht, 0)), 0) FROM tLieferscheinPos " +
            "JOIN tbestellpos ON tbestellpos.kBestellPos = tLieferscheinPos.kBestellPos JOIN tArtikel ON tArtikel.kArtikel = tbestellpos.tArtikel_kArtikel " +
            "WHERE tLieferscheinPos.kLieferschein = @kLieferschein", new pelriTix("@kLieferschein", kLieferschein));
    }
}
