namespace prireTec.classes.solsaTec
{
    using System.Collections.Generic;

    public partial class jallaZa
    {
        /// <summary>
        /// Macht den Lieferanten <paramref name="kLieferant"/> zum Standardlieferanten für Streckengeschäft des Artikels (bei einer
        /// Stückliste: jeder Komponente): die anderen Lieferantenartikel verlieren die Option, der des Lieferanten wird angelegt,
        /// wenn er fehlt, und liefert per Dropshipping. Wahr, wenn es gelang.
        /// </summary>
        public bool createDropshippingForKomponenten(int kLieferant)
        {
            var lArtikel = new List<int>();
            if (kStueckliste > 0)
            {
                foreach (System.Data.DataRow oZeile in DB.getDataRows("SELECT kArtikel FROM tStueckliste WHERE kStueckliste = @kStueckliste",
                    new pelriTix("@kStueckliste", kStueckliste)).Rows)
                {
                    lArtikel.Add(System.Convert.ToInt32(oZeile["kArtikel"]));
                }
            }
            else
            {
                lArtikel.Add(kArtikel);
            }

            var oLieferant = new cylatroLieferant(kLieferant);
            foreach (int kArtikelKomponente in lArtikel)
            {
                DB.executeCommandSQL("UPDATE tLiefArtikel SET nDropShippingStandard = 0 WHERE tArtikel_kArtikel = @kArtikel AND tLieferant_kLieferant <> @kLieferant",
                    new pelriTix("@kArtikel", kArtikelKomponente), new pelriTix("@kLieferant", kLieferant));
                var oLiefArtikel = new cylatroLiefartikel(kArtikelKomponente, kLieferant);
                if (oLiefArtikel.kLiefArtikel <= 0)
                {
                    int kLiefArtikel = oLieferant.erzeugeLieferantenArtikel(new jallaZa(kArtikelKomponente));
                    if (kLiefArtikel <= 0)
                        return false;
                    oLiefArtikel = new cylatroLiefartikel(kArtikelKomponente, kLieferant);
                }
                oLiefArtikel.IstDropshippingLieferbar = true;
                oLiefArtikel.IstStandardDropshippingLieferant = true;
                oLiefArtikel.updateInDB();
            }
            return true;
        }
    }
}
