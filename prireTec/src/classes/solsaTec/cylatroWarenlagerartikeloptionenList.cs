namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWarenlagerArtikelOptionen.
    /// </summary>
    public class cylatroWarenlagerartikeloptionenList : cylatroObjectList<cylatroWarenlagerartikeloptionen>
    {
        /// <summary>Die Optionen aller Artikel in allen Lagern.</summary>
        public static cylatroWarenlagerartikeloptionenList FindCompleteAll()
        {
            var lOptionen = new cylatroWarenlagerartikeloptionenList();
            lOptionen.fillListFromDB("SELECT * FROM tWarenlagerArtikelOptionen", true);
            return lOptionen;
        }

        /// <summary>Die Optionen des Artikels, je Lager eine.</summary>
        public static cylatroWarenlagerartikeloptionenList FindByArtikel(int kArtikel)
        {
            var lOptionen = new cylatroWarenlagerartikeloptionenList();
            lOptionen.fillListFromDB("SELECT * FROM tWarenlagerArtikelOptionen WHERE kArtikel = @kArtikel", true, new pelriTix("@kArtikel", kArtikel));
            return lOptionen;
        }
    }
}
