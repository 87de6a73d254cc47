namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>What happens after a document was saved to its file.</summary>
    public enum VorlageSpeichernAktion
    {
        Keine = 0,
        DateiOeffnen = 1,
        OrdnerOeffnen = 2
    }
}
