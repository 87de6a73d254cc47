namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tStueckliste.
    /// </summary>
    public class cylatroStuecklisteList : cylatroObjectList<cylatroStueckliste>
    {
        /// <summary>Lädt die Komponenten der Stückliste <paramref name="kStueckliste"/>.</summary>
        public void fillByKey(int kStueckliste)
        {
            fillListFromDB("SELECT * FROM tStueckliste WHERE kStueckliste = @kStueckliste", true, new pelriTix("@kStueckliste", kStueckliste));
        }
    

        /// <summary>Die Komponenten der Stückliste <paramref name="kStueckliste"/>.</summary>
        public static cylatroStuecklisteList FindByStueckliste(int kStueckliste)
        {
            var lKomponenten = new cylatroStuecklisteList();
            lKomponenten.fillByKey(kStueckliste);
            return lKomponenten;
        }
    }
}
