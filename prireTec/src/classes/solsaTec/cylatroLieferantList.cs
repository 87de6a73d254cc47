namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferant.
    /// </summary>
    public class cylatroLieferantList : cylatroObjectList<cylatroLieferant>
    {

        /// <summary>Lädt die Lieferanten nach Firma; mit <paramref name="bNurAktive"/> nur die aktiven.</summary>
        public void getAllLieferanten(bool bNurAktive)
        {
            fillListFromDB("SELECT * FROM tLieferant" + (bNurAktive ? " WHERE cAktiv = 'Y'" : "") + " ORDER BY cFirma", true);
        }
    }
}
