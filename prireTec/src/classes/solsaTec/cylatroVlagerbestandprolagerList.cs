namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Bestände eines Artikels je Lager aus der Sicht vLagerbestandProLager.
    /// </summary>
    public class cylatroVlagerbestandprolagerList : cylatroObjectList<cylatroVlagerbestandprolager>
    {
        /// <summary>Lädt die Bestände des Artikels in allen Lagern.</summary>
        public void fillByArtikel(int kArtikel)
        {
            fillListFromDB("SELECT * FROM vLagerbestandProLager WHERE kArtikel = @kArtikel ORDER BY kWarenlager", true, new pelriTix("@kArtikel", kArtikel));
        }
    }
}
