namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>Saving with a template: the file (its name a template), its format and what follows.</summary>
    public sealed class VorlageSpeichern
    {
        public VorlageListLabel ListLabel { get; set; }

        public string Dateiname { get; set; }

        public VorlageSpeichernDateiformat Dateiformat { get; set; }

        public VorlageSpeichernAktion Aktion { get; set; }
    }
}
