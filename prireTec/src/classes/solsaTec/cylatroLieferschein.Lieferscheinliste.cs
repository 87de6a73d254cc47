namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferschein
    {
        /// <summary>Ob der Lieferschein Bestand aus einem WMS-Lager hält (<see cref="cylatroLieferscheinList.GetWmsLieferscheinDictionary"/>).</summary>
        public bool IstWMSLieferschein => cylatroLieferscheinList.GetWmsLieferscheinDictionary(new[] { kLieferschein })[kLieferschein];

        /// <summary>Das Versandgewicht der gelieferten Artikel (tArtikel.fGewicht je Menge der Positionen).</summary>
        public double GesamtGewicht => DB.getScalar<double>(
            "SELECT ISNULL(SUM(tLieferscheinPos.fAnzahl * ISNULL(tArtikel.fGewicht, 0)), 0) FROM tLieferscheinPos " +
            "JOIN tbestellpos ON tbestellpos.kBestellPos = tLieferscheinPos.kBestellPos JOIN tArtikel ON tArtikel.kArtikel = tbestellpos.tArtikel_kArtikel " +
            "WHERE tLieferscheinPos.kLieferschein = @kLieferschein", new pelriTix("@kLieferschein", kLieferschein));
    }
}
