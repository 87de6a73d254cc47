namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums
{
    /// <summary>
    /// The state of a further channel's offer, stored as a byte with the offer. The members are those the offer list and
    /// the marketplace window name; their numbers are chosen, as no file gives them.
    /// </summary>
    public enum ScxAngebotStatus : byte
    {
        WirdAngelegt = 0,
        Liste = 1,
        WirdAktualisiert = 2,
        Ausverkauft = 3,
        PartialError = 4,
        AktiverFehler = 5,
        Error = 6,
        Cancelled = 7
    }
}
