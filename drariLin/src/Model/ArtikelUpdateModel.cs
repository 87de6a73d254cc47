/*
 * Plain data carrier for an article update: keys, batch, best-before and two quantities, all
 * quantity values kept as strings.
 */
namespace drariLin.Model
{
    public class ArtikelUpdateModel
    {
        public int kArtikel { get; set; }
        public string cCharge { get; set; }
        public string cMHD { get; set; }
        public string id { get; set; }
        public string fGesAnzahl { get; set; }
        public string fGesAnzahlRes { get; set; }
    }
}
