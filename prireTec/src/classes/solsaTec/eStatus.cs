namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Der Stand einer Anfrage eines Käufers (ebay_data_membermessage_in.Status). Nur ANTWORT nennt die erste Fassung
    /// (die Antwort des Dialogs KundenanfrageBeantworten); die Zahlen sind gewählt: neu 0, beantwortet 1.
    /// </summary>
    public enum eStatus
    {
        NEU = 0,
        ANTWORT = 1
    }
}
