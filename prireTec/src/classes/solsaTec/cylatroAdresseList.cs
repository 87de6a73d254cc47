namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tAdresse.
    /// </summary>
    public partial class cylatroAdresseList : cylatroObjectList<cylatroAdresse>
    {
        public cylatroAdresseList()
        {
        }

        /// <summary>Lädt die Anschriften des Kunden.</summary>
        public cylatroAdresseList(int kKunde)
        {
            fillListFromDB("SELECT * FROM tAdresse WHERE kKunde = @kKunde ORDER BY kAdresse", true, new pelriTix("@kKunde", kKunde));
        }
    }
}
