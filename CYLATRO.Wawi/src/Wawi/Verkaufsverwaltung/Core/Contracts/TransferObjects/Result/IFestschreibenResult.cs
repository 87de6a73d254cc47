namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result
{
    /// <summary>
    /// What finalising one document gave: the number it got, or why it was not finalised.
    /// </summary>
    public interface IFestschreibenResult<out TKey>
    {
        TKey Key { get; }

        /// <summary>The document's number after finalising.</summary>
        string Nummer { get; }

        bool HasError { get; }

        string Message { get; }
    }
}
