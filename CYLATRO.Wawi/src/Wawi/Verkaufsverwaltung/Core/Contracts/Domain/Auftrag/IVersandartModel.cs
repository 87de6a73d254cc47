using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag
{
    /// <summary>
    /// A shipping method as an order's shipping position takes it (in no file; written from its callers): its key and its
    /// name in the order's language.
    /// </summary>
    public interface IVersandartModel
    {
        VersandartKey VersandartKey { get; }

        /// <summary>The name printed on the documents: the method's name in the language, else its name.</summary>
        string Bezeichnung { get; }
    }
}
