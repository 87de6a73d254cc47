namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>The texts of a mail (templates that fill in the business object's values).</summary>
    public sealed class VorlageMailenTemplate : VorlageMetadata
    {
        public string Subject { get; set; }

        public string BodyPlain { get; set; }

        public string BodyHtml { get; set; }
    }
}
