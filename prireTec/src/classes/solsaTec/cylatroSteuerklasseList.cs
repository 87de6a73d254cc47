namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tSteuerklasse.
    /// </summary>
    public class cylatroSteuerklasseList : cylatroObjectList<cylatroSteuerklasse>
    {
        /// <summary>Alle Steuerklassen.</summary>
        public static cylatroSteuerklasseList FindAll()
        {
            var lListe = new cylatroSteuerklasseList();
            lListe.fillListFromDB("SELECT * FROM tSteuerklasse", true);
            return lListe;
        }


        /// <summary>Die Steuerklassen, die (nicht) als Standard gelten.</summary>
        public static cylatroSteuerklasseList FindByStandard(bool bStandard)
        {
            var lListe = new cylatroSteuerklasseList();
            lListe.fillListFromDB("SELECT * FROM tSteuerklasse WHERE ISNULL(nStandard, 0) = @nStandard", true, new pelriTix("@nStandard", bStandard ? 1 : 0));
            return lListe;
        }
    }
}
