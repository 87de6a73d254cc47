namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>
    /// Where a template comes from: made in this program, or taken over from an older program's templates (imported),
    /// which the older engine and the import's business objects design and print.
    /// </summary>
    public enum VorlageOrigin
    {
        Wawi = 0,
        Import = 1
    }
}
