/*
 * Pairs a stock item's key with its serial number, both copied from a bririLia once at
 * construction.
 */
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    public class ArtikelzustandSeriennummerModel
    {
        public ArtikelzustandSeriennummerModel(bririLia lagerartikel)
        {
            this.Id = lagerartikel.kLagerArtikel;
            this.Seriennummer = lagerartikel.cSeriennr;
        }

        public int Id { get; set; }

        public string Seriennummer { get; set; }
    }
}
