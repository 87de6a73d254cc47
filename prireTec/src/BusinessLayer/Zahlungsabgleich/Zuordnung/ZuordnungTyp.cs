namespace prireTec.BusinessLayer.Zahlungsabgleich.Zuordnung
{
    /// <summary>
    /// The kind of document that a transaction is assigned to.
    /// </summary>
    public enum ZuordnungTyp
    {
        Bestellung,
        Rechnung
    }
}
