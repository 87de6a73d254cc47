namespace melveFen.Forms.Verkaufsverwaltung
{
    /// <summary>
    /// stornotyp der auf der hinweisseite ausgewählt wurde
    /// </summary>
    public enum Stornotyp
    {
        /// <summary>
        /// Chosen on the notice page.
        /// </summary>
        Storno,
        /// <summary>
        /// An outgoing payment, as the alternative to Storno.
        /// </summary>
        Ausgangszahlung
    }
}
