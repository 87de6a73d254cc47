namespace CYLATRO.Wawi.Amazon.Angebotsmapping.Contracts.Domain
{
    /// <summary>
    /// Which links the mapping list shows: all of them, or those whose seller SKU has no offer.
    /// </summary>
    public enum MappingSelection
    {
        Mapped,
        Unmapped
    }
}
