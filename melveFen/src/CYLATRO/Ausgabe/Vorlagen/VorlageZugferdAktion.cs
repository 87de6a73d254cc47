namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>What is done with the ZUGFeRD data of an invoice.</summary>
    public enum VorlageZugferdAktion
    {
        Keine = 0,
        InPdfEinbetten = 1,
        AlsDateiSpeichern = 2
    }
}
