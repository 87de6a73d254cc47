namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>Exporting with a template: the project whose export settings apply.</summary>
    public sealed class VorlageExportieren
    {
        public VorlageListLabel ListLabel { get; set; }
    }
}
