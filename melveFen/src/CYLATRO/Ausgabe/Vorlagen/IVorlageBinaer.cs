namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>A file (an attachment) kept for the templates of a type of template sets.</summary>
    public interface IVorlageBinaer : IVorlageMetadata
    {
        CYLATRO.Ausgabe.Vorlagensets.Vorlagensettyp Vorlagensettyp { get; }

        byte[] Data { get; set; }
    }
}
