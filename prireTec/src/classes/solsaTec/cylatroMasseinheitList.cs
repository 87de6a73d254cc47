namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tMassEinheit.
    /// </summary>
    public class cylatroMasseinheitList : cylatroObjectList<cylatroMasseinheit>
    {
        /// <summary>Alle Mengeneinheiten.</summary>
        public static cylatroMasseinheitList FindAll()
        {
            var lListe = new cylatroMasseinheitList();
            lListe.fillListFromDB("SELECT * FROM tMassEinheit ORDER BY kMassEinheit", true);
            return lListe;
        }
    }
}
