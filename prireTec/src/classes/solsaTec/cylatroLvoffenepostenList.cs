namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Zeilen der Sicht lvOffenePosten.
    /// </summary>
    public class cylatroLvoffenepostenList : cylatroObjectList<cylatroLvoffeneposten>
    {
        /// <summary>Die offenen Posten der Rechnung.</summary>
        public static cylatroLvoffenepostenList FindByRechnung(int kRechnung)
        {
            var lPosten = new cylatroLvoffenepostenList();
            lPosten.fillListFromDB("SELECT * FROM lvOffenePosten WHERE kRechnung = @kRechnung", true, new pelriTix("@kRechnung", kRechnung));
            return lPosten;
        }

        /// <summary>Alle offenen Posten, die ältesten zuerst.</summary>
        public static cylatroLvoffenepostenList FindAll()
        {
            var lPosten = new cylatroLvoffenepostenList();
            lPosten.fillListFromDB("SELECT * FROM lvOffenePosten ORDER BY dZahlungsziel, kRechnung", true);
            return lPosten;
        }
    }
}
