namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>
    /// How the documents of a mail are signed.
    /// </summary>
    public enum VorlageMailenSignatur
    {
        KeineSignatur = 0
    }
}
