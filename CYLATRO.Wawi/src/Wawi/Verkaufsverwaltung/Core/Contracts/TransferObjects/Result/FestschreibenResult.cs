/*
 * Immutable result of finalising one document, as IFestschreibenResult describes it: the
 * constructor stores its four arguments unchanged, and HasError comes from the caller rather than
 * from Message.
 */
namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result
{
    /// <inheritdoc cref="IFestschreibenResult{TKey}" />
    public class FestschreibenResult<TKey> : IFestschreibenResult<TKey>
    {
        public FestschreibenResult(TKey key, string nummer, bool hasError, string message)
        {
            Key = key;
            Nummer = nummer;
            HasError = hasError;
            Message = message;
        }

        public TKey Key { get; }

        public string Nummer { get; }

        public bool HasError { get; }

        public string Message { get; }
    }
}
