namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tCsvSettings.
    /// </summary>
    public class cylatroCsvsettingsList : cylatroObjectList<cylatroCsvsettings>
    {
        /// <summary>Die Einstellungen des CSV-Imports <paramref name="cKey"/>.</summary>
        public static cylatroCsvsettingsList FindByKey(string cKey)
        {
            var lListe = new cylatroCsvsettingsList();
            lListe.fillListFromDB("SELECT * FROM tCsvSettings WHERE cKey = @cKey", true, new pelriTix("@cKey", cKey));
            return lListe;
        }
    }
}
