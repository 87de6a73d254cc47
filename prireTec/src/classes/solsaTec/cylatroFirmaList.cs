namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tFirma.
    /// </summary>
    public class cylatroFirmaList : cylatroObjectList<cylatroFirma>
    {
        /// <summary>Lädt die aktiven Firmen.</summary>
        public void getAktiveFirmen()
        {
            fillListFromDB("SELECT * FROM tFirma WHERE cAktiv = 'Y'", true);
        }
    }
}
