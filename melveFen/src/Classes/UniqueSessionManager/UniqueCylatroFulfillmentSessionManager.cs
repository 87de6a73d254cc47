/*
 * Session manager with the fixed context key "TorveToAbgleich" that forwards the given info string
 * to the base constructor.
 */
namespace melveFen.Classes.UniqueSessionManager
{
    internal sealed class UniqueCylatroFulfillmentSessionManager : UniqueSessionManager
    {
        public UniqueCylatroFulfillmentSessionManager(string info) : base(info)
        { }

        protected override string Context => "TorveToAbgleich";
    }
}
