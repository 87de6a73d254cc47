namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferscheinpos
    {
        /// <summary>Wahr, wenn der Lieferant den Artikel der Position als Lieferantenartikel führt (tLiefArtikel) und ihn so direkt liefern kann.</summary>
        public bool IstDropShippingMoeglich(cylatroLieferant oLieferant)
        {
            return DB.getScalar<int>(
                "SELECT COUNT(*) FROM tLiefArtikel WHERE tArtikel_kArtikel = @kArtikel AND tLieferant_kLieferant = @kLieferant",
                new pelriTix("@kArtikel", getInt("kArtikel")), new pelriTix("@kLieferant", oLieferant.kLieferant)) > 0;
        }
    }
}
