/*
 * Session manager with the fixed context key "TorveToWiederholungFehlgeschlagen" that passes its
 * info string through to the base class.
 */
namespace melveFen.Classes.UniqueSessionManager
{
    internal sealed class UniqueCylatroFulfillmentRetrySessionManager : UniqueSessionManager
    {
        public UniqueCylatroFulfillmentRetrySessionManager(string info) : base(info)
        { }

        protected override string Context => "TorveToWiederholungFehlgeschlagen";
    }
}
