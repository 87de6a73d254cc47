namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf
{
    /// <summary>
    /// Which description of an article an order's positions print (the order import's N, K and L). No file gives the
    /// numbers; they follow that order.
    /// </summary>
    public enum Artikelbeschreibungstyp
    {
        Kein = 0,
        Kurz = 1,
        Lang = 2
    }
}
