namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Protokolleinträge der mobilen Geräte (tMdeLog).
    /// </summary>
    public class cylatroMdelogList : cylatroObjectList<cylatroMdelog>
    {
        /// <summary>Lädt die Einträge, die der MDE-Server auf dem Rechner entgegennahm.</summary>
        public void fillByServer(string cServer)
        {
            fillListFromDB("SELECT * FROM tMdeLog WHERE cServer = @cServer", true, new pelriTix("@cServer", cServer));
        }
    }
}
