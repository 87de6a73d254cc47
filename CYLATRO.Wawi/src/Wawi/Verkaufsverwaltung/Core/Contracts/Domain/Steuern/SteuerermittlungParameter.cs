using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Wawi.Sales.Types.Shared;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern
{
    /// <summary>
    /// What the taxes of a sale depend on: the selling company, the countries (and states) and VAT ids of the billing and
    /// the delivery address, the address that decides, and a special treatment such as reverse charge.
    /// </summary>
    public class SteuerermittlungParameter
    {
        public FirmaKey FirmaKey { get; set; }

        public string VersandlandIso { get; set; }

        public TaxReference Steuerbezug { get; set; }

        public string RechnungsadresseUstId { get; set; }

        public string RechnungsadresseLandIso { get; set; }

        public string RechnungsadresseBundeslandKuerzel { get; set; }

        public string LieferadresseUstId { get; set; }

        public string LieferadresseLandIso { get; set; }

        public string LieferadresseBundeslandKuerzel { get; set; }

        public Steuersonderbehandlung Steuersonderbehandlung { get; set; }
    }
}
