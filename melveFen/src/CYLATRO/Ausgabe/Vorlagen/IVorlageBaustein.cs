namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>A building block: a List &amp; Label project that the templates of a type include.</summary>
    public interface IVorlageBaustein : IVorlageMetadata
    {
        CYLATRO.Ausgabe.Vorlagensets.Vorlagensettyp Vorlagensettyp { get; }

        VorlageListLabel ListLabel { get; }
    }
}
