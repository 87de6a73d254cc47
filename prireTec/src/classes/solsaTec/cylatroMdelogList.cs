namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tMdeLog.
    /// </summary>
    public class cylatroMdelogList : cylatroObjectList<cylatroMdelog>
    {
        /// <summary>Lädt die Meldungen, die der MDE-Server auf dem Rechner <paramref name="cServer"/> angenommen hat.</summary>
        public void fillByServer(string cServer)
        {
            fillListFromDB("SELECT * FROM tMdeLog WHERE cServer = @cServer", true, new pelriTix("@cServer", cServer));
        }
    }
}
