namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tFeldTyp.
    /// </summary>
    public class cylatroFeldtypList : cylatroObjectList<cylatroFeldtyp>
    {
        /// <summary>Alle Feldtypen.</summary>
        public static cylatroFeldtypList FindAll()
        {
            var lFeldtypen = new cylatroFeldtypList();
            lFeldtypen.fillListFromDB("SELECT * FROM tFeldTyp ORDER BY kFeldTyp", true);
            return lFeldtypen;
        }
    }
}
