namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>How a document attached to a mail is made from its business object.</summary>
    public enum VorlageAnhangAusgabetyp
    {
        Speichern = 0,
        Exportieren = 1
    }
}
