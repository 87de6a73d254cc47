namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>The ZUGFeRD data of an invoice: its texts, the file it is written to, and what is done with it.</summary>
    public sealed class VorlageZugferd
    {
        public VorlageZugferdTemplate Template { get; set; } = new VorlageZugferdTemplate();

        public string Dateiname { get; set; }

        public VorlageZugferdAktion Aktion { get; set; }
    }
}
