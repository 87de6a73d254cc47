namespace prireTec.classes.Models.Amazon.Retouren
{
    /// <summary>
    /// Wie eine Amazon-Retoure erfüllt wurde; nur der unbekannte Status ist benannt.
    /// </summary>
    public enum FbaRetoureFullfilmentStatus
    {
        UNKNOWN
    }
}
