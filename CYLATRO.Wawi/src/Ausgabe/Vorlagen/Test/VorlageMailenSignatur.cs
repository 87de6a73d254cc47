namespace CYLATRO.Ausgabe.Vorlagen.Test
{
    /// <summary>
    /// How the documents of a mail are signed.
    /// </summary>
    public enum VorlageMailenSignatur
    {
        Keine
    }
}
