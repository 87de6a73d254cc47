namespace prireTec.classes.solsaTec
{
    using System.Collections.Generic;
    using System.Globalization;

    public partial class cylatroLiefartikel
    {
        /// <summary>Die Staffelpreise des Lieferantenartikels (tLiefArtikelPreis), nach Menge ab.</summary>
        public IEnumerable<cylatroLiefartikelpreis> Staffelpreise
        {
            get
            {
                var lPreise = new cylatroLiefartikelpreisList();
                lPreise.fillListFromDB("SELECT * FROM tLiefArtikelPreis WHERE kLiefArtikel = @kLiefArtikel ORDER BY fAb", true, new pelriTix("@kLiefArtikel", kLiefArtikel));
                return lPreise.lObject;
            }
        }

        /// <summary>
        /// Der Netto-Einkaufspreis für die Menge: der Preis der größten Staffel (tLiefArtikelPreis), die die Menge erreicht, wie die
        /// Lieferantenbestellung ihre Staffelpreise rechnet; ohne Staffel der Einkaufspreis des Lieferantenartikels.
        /// </summary>
        public double getNettoPreis(double fMenge)
        {
            string cPreis = kLiefArtikel > 0
                ? DB.getScalar("SELECT TOP 1 fPreisNetto FROM tLiefArtikelPreis WHERE kLiefArtikel = @kLiefArtikel AND fAb <= @fMenge ORDER BY fAb DESC",
                    new pelriTix("@kLiefArtikel", kLiefArtikel), new pelriTix("@fMenge", fMenge))
                : null;
            return double.TryParse(cPreis, NumberStyles.Any, CultureInfo.CurrentCulture, out double fPreis) ? fPreis : fEKNetto;
        }
    }
}
