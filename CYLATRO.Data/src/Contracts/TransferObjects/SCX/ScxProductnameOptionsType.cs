namespace CYLATRO.Data.Contracts.TransferObjects.SCX
{
    /// <summary>
    /// Which article name an SCX order's positions take (in no file, written from the SCX order creation's article
    /// matching). <see cref="DEFAULT_SPRACHE"/> is the name its caller names; the other member's name and the numbers are
    /// chosen.
    /// </summary>
    public enum ScxProductnameOptionsType
    {
        /// <summary>The name in the order's language for the shop, else the standard language's (SCX platform, then Wawi).</summary>
        AUFTRAG_SPRACHE = 0,

        /// <summary>The Wawi's name in the standard language only.</summary>
        DEFAULT_SPRACHE = 1
    }
}
