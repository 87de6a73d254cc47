namespace melveFen.Forms.Verkaufsverwaltung
{
    /// <summary>
    /// Details für Verkaufsvorgang
    /// </summary>
    public interface IVerkaufsvorgangDetail
    {
        /// <summary>
        /// Auftrags-Schlüssel 
        /// </summary>
        int kAuftrag { get; }

        /// <summary>
        /// Anmerkung auf der Lieferadresse
        /// </summary>
        string Anmerkung { get; }

        /// <summary>
        /// Sonstige Information auf einem Vorgang.
        /// </summary>
        string Sonstiges { get; }
    }
}
