namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository.Enums
{
    /// <summary>
    /// The rating that the buyer feedback list is narrowed to; the members after Alle are eBay's comment types.
    /// </summary>
    public enum KundenfeedbackBewertung
    {
        Alle = 0,
        Positive = 1,
        Neutral = 2,
        Negative = 3
    }
}
