namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLHMAttribut.
    /// </summary>
    public class cylatroLhmattributList : cylatroObjectList<cylatroLhmattribut>
    {
        /// <summary>Die Attribute der Box.</summary>
        public static cylatroLhmattributList FindByLHM(int kLHM)
        {
            var lAttribute = new cylatroLhmattributList();
            lAttribute.fillListFromDB("SELECT * FROM tLHMAttribut WHERE kLHM = @kLHM", true, new pelriTix("@kLHM", kLHM));
            return lAttribute;
        }

        /// <summary>Löscht die Attribute der Liste aus tLHMAttribut; ohne <paramref name="bAlle"/> nur die schon gespeicherten (mit Schlüssel).</summary>
        public void deleteInDB(bool bAlle)
        {
            foreach (cylatroLhmattribut oAttribut in this)
            {
                if (bAlle || oAttribut.kLHMAttribut > 0)
                    oAttribut.deleteInDB();
            }
        }
    }
}
