namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums
{
    /// <summary>
    /// What the program is about to do with a further channel's offer (the offer list's "upcoming action"), stored as a
    /// number with the offer. The list names only <see cref="Fehler"/>; <see cref="Beenden"/> is the marketplace window's
    /// "end offer" (the offer service marks the offers so); the numbers are chosen.
    /// </summary>
    public enum ScxAngebotWawiStatus
    {
        Keine = 0,
        Fehler = 1,
        Beenden = 2
    }
}
