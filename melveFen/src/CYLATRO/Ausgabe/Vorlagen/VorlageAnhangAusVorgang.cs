namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>
    /// An attachment made when the mail is sent: a business object that belongs to the mailed one (its child element),
    /// saved or exported with a template set of its type.
    /// </summary>
    public sealed class VorlageAnhangAusVorgang : IVorlageAnhang
    {
        public VorlageAnhangAusVorgang(string name, VorlageAnhangAusgabetyp ausgabetyp, int kindElementId, int vorlagensetId)
        {
            Name = name;
            Ausgabetyp = ausgabetyp;
            KindElementId = kindElementId;
            VorlagensetId = vorlagensetId;
        }

        public string Name { get; }

        public VorlageAnhangAusgabetyp Ausgabetyp { get; }

        /// <summary>The id of the child element within the mailed element.</summary>
        public int KindElementId { get; }

        /// <summary>The template set; 0 for the default set of the child's type.</summary>
        public int VorlagensetId { get; }
    }
}
