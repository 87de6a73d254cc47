namespace prireTec.classes.virtualDBClasses
{
    /// <summary>
    /// Eine Liste von Aufträgen aus tBestellung.
    /// </summary>
    public class cylatroAuftragList : cylatroObjectList<cylatroAuftrag>
    {
        /// <summary>Die Aufträge, die vom Auftrag abgesplittet wurden (kSplitBestellung).</summary>
        public static cylatroAuftragList FindBySplitBestellung(int kBestellung)
        {
            var lAuftraege = new cylatroAuftragList();
            lAuftraege.fillListFromDB("SELECT * FROM tBestellung WHERE kSplitBestellung = @kBestellung", true, new pelriTix("@kBestellung", kBestellung));
            return lAuftraege;
        }
    }
}
