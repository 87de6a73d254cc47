using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.CoreConnector.Contracts.DispatcherBus.Payloads
{
    /// <summary>
    /// The dispatcher bus's notice that an article changed, with the keys of its records (in no file; written from its payload
    /// factory, which creates it with what happened and these keys).
    /// </summary>
    public class ArtikelPayload
    {
        public ArtikelPayload(DispatcherEvent @event, ArtikelKey artikel)
        {
            Event = @event;
            Artikel = artikel;
        }

        public DispatcherEvent Event { get; }

        /// <summary>The key of the article.</summary>
        public ArtikelKey Artikel { get; }
    }
}
