namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>The file format a document is saved in.</summary>
    public enum VorlageSpeichernDateiformat
    {
        PDF = 0
    }
}
