using CYLATRO.Wawi.Amazon.Abgleich.Contracts.Dtos.FbaInbound;

namespace melveFen.Forms.Umlagerung.Model
{
    /// <summary>
    /// A row of Amazon's answer to a transfer's shipment plan: an article with its FNSKU and quantity, the fulfilment centre
    /// and shipment it goes to with that centre's address, or the error Amazon gives for it.
    /// </summary>
    public class UmlagerungenFBAModel
    {
        public string ArtikelNr { get; set; }

        public string ArtikelName { get; set; }

        public string FNSSKU { get; set; }

        public int Menge { get; set; }

        public string Ziellager { get; set; }

        public string ShipmentID { get; set; }

        public FbaFromAddress oShipToAddress { get; set; }

        public string Error { get; set; }

        /// <summary>The fulfilment centre's name (the address column).</summary>
        public string Name => oShipToAddress?.Name ?? string.Empty;

        /// <summary>The fulfilment centre's town.</summary>
        public string Stadt => oShipToAddress?.City ?? string.Empty;

        /// <summary>The fulfilment centre's street.</summary>
        public string Adresse => oShipToAddress?.AddressLine1 ?? string.Empty;
    }
}
