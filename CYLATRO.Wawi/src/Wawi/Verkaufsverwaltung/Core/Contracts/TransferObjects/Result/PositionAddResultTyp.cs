namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result
{
    /// <summary>
    /// Whether a position was added with its taxes (in no file; written from its callers).
    /// </summary>
    public enum PositionAddResultTyp
    {
        Ok = 0,

        /// <summary>The position's taxes could not be determined.</summary>
        Error = 1
    }
}
