namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbrechnungsdaten
{
    /// <summary>
    /// The kind of the settlement entries the settlement list shows (their transaction type, the position list's column
    /// "Bestelltyp"); <see cref="Alle"/> does not restrict.
    /// </summary>
    public enum BestellTyp
    {
        Alle,
        Order,
        Refund
    }
}
