namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWarenLager.
    /// </summary>
    public class cylatroWarenlagerList : cylatroObjectList<cylatroWarenlager>
    {

        /// <summary>Lädt die Lager ohne Lagerplatzverwaltung (kein WMS).</summary>
        public void getAlleNormalenLagerOhneWms()
        {
            fillListFromDB("SELECT * FROM tWarenLager WHERE nLagerplatzVerwaltung = 0", true);
        }
    }
}
