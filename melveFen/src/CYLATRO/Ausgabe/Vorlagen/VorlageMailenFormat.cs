namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>The format of a mail's body.</summary>
    public enum VorlageMailenFormat
    {
        Html = 0,
        PlainText = 1
    }
}
