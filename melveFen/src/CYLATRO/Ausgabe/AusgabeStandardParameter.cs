namespace CYLATRO.Ausgabe
{
    /// <summary>
    /// The values every output of a business object knows (the addresses and subject of its mail, …), which templates
    /// name under the business object's own field names.
    /// </summary>
    public enum AusgabeStandardParameter
    {
        Empfaenger,
        Kopie,
        Blindkopie,
        Absender,
        AntwortAn,
        Betreff,
        Subject,
        Kundenemail,
        UnserMandantSender
    }
}
