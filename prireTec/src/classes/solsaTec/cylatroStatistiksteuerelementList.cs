namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tStatistikSteuerelement.
    /// </summary>
    public class cylatroStatistiksteuerelementList : cylatroObjectList<cylatroStatistiksteuerelement>
    {
        /// <summary>Lädt die gespeicherten Filterwerte der Statistikvorlage.</summary>
        public void fillSteuerelementeByKey(int kStatistikVorlage)
        {
            fillListFromDB("SELECT * FROM tStatistikSteuerelement WHERE kStatistikVorlage = @kStatistikVorlage", true,
                new pelriTix("@kStatistikVorlage", kStatistikVorlage));
        }
    }
}
