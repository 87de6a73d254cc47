namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>The templates of the ZUGFeRD document's header, body and footer.</summary>
    public sealed class VorlageZugferdTemplate : VorlageMetadata
    {
        public string Header { get; set; }

        public string Body { get; set; }

        public string Footer { get; set; }
    }
}
