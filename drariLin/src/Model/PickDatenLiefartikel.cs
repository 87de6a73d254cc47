/*
 * Keeps only cLiefArtNr, copied from a cylatroLiefartikel when the object is built.
 */
namespace drariLin.Model
{
    class PickDatenLiefartikel
    {
        public PickDatenLiefartikel(prireTec.classes.solsaTec.cylatroLiefartikel liefartikel)
        {
            this.cLiefArtNr = liefartikel.cLiefArtNr;            
        }

        public string cLiefArtNr { get; set; }
    }
}
