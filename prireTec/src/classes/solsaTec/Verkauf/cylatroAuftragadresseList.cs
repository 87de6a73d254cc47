namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Eine Liste von Datensätzen aus Verkauf.tAuftragAdresse.
    /// </summary>
    public class cylatroAuftragadresseList : cylatroObjectList<cylatroAuftragadresse>
    {
        /// <summary>Die Adressen des Auftrags.</summary>
        public static cylatroAuftragadresseList FindByAuftrag(int kAuftrag)
        {
            var lAdressen = new cylatroAuftragadresseList();
            lAdressen.fillListFromDB("SELECT * FROM Verkauf.tAuftragAdresse WHERE kAuftrag = @kAuftrag", true, new pelriTix("@kAuftrag", kAuftrag));
            return lAdressen;
        }
    }
}
