/*
 * Fills the template list from tStatistikvorlage by one of two filters: the folder key given to
 * the constructor, or an evaluation type with owner kBenutzer = 0 via getStandardVorlagen. Both
 * sort by nSort, then cName.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroStatistikvorlageList
    {
        /// <summary>
        /// Leaves the list empty, so getStandardVorlagen can fill it afterwards.
        /// </summary>
        public cylatroStatistikvorlageList()
        {
        }

        /// <summary>Die Vorlagen des Ordners, in ihrer Reihenfolge.</summary>
        public cylatroStatistikvorlageList(int kStatistikVorlageOrdner)
        {
            fillListFromDB("SELECT * FROM tStatistikvorlage WHERE kStatistikVorlageOrdner = @kStatistikVorlageOrdner ORDER BY nSort, cName", true,
                new pelriTix("@kStatistikVorlageOrdner", kStatistikVorlageOrdner));
        }

        /// <summary>Lädt die mitgelieferten Vorlagen (ohne Besitzer) der Art der Auswertung.</summary>
        public void getStandardVorlagen(cylatroStatistikauswertungstypBase.Auswertungstyp eAuswertungstyp)
        {
            // The enum is passed as its int value to compare against kStatistikAuswertungstyp.
            fillListFromDB("SELECT * FROM tStatistikvorlage WHERE kStatistikAuswertungstyp = @kStatistikAuswertungstyp AND kBenutzer = 0 ORDER BY nSort, cName", true,
                new pelriTix("@kStatistikAuswertungstyp", (int)eAuswertungstyp));
        }
    }
}
