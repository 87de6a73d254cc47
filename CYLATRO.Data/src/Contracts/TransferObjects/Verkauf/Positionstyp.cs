namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf
{
    /// <summary>
    /// The type of a sales position (nType of the order position). The configurator hands the number on as it gets
    /// it; the first commit names only the article's number (1, as the supplier order's position types do).
    /// </summary>
    public enum Positionstyp
    {
        /// <summary>A position of an article.</summary>
        Artikel = 1
    }
}
