namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWMSVersandLock: die Aufträge, die Packtische gerade verpacken.
    /// </summary>
    public class cylatroWmsversandlockList : cylatroObjectList<cylatroWmsversandlock>
    {
        public static cylatroWmsversandlockList FindAll()
        {
            var lSperren = new cylatroWmsversandlockList();
            lSperren.fillListFromDB("SELECT * FROM tWMSVersandLock", true);
            return lSperren;
        }

        /// <summary>Die Sperren der Aufträge der Pickliste.</summary>
        public static cylatroWmsversandlockList FindByPickliste(int kPickliste)
        {
            var lSperren = new cylatroWmsversandlockList();
            lSperren.fillListFromDB("SELECT * FROM tWMSVersandLock WHERE kPickliste = @kPickliste", true, new pelriTix("@kPickliste", kPickliste));
            return lSperren;
        }
    }
}
