using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Auftrag
{
    /// <summary>A shipping method with its name in an order's language (in no file; written from the callers of <see cref="IVersandartModel"/>).</summary>
    public class VersandartModel : IVersandartModel
    {
        public VersandartModel(VersandartKey versandartKey, string bezeichnung)
        {
            VersandartKey = versandartKey;
            Bezeichnung = bezeichnung;
        }

        public VersandartKey VersandartKey { get; }

        public string Bezeichnung { get; }
    }
}
