namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>Printing (also to labels and the fax) with a template: the project printed.</summary>
    public sealed class VorlageDrucken
    {
        public VorlageListLabel ListLabel { get; set; }
    }
}
