/*
 * Builds a ship-from address for an Amazon order. It loads the order's Auftrag, resolves the
 * country name for its shipping ISO code, and takes the first active non-FBA warehouse in that
 * country. If any step yields nothing, or the chosen warehouse lacks name, street, postal code or
 * city, the company's own address replaces it. ShipFromAddress carries the fields, and its IsEmpty
 * check decides that fallback.
 */
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Amazon.Fulfillment
{
    public class FulfillmentShippingAddressRetriever
    {
        public static ShipFromAddress GetShipFromAddressByOrderId(cylatroFirma firma, int orderId)
        {
            var address = new ShipFromAddress();
            var auftrag = new cylatroPf_amazon_bestellung(orderId).GetAuftrag();
            if (auftrag is not null)
            {
                var land = new cylatroLand(auftrag.cVersandlandISO);
                if (!string.IsNullOrEmpty(land.cName))
                {
                    var warenlager = new cylatroWarenlagerList();
                    // The query matches warehouses by country name, not ISO code, so the country
                    // must be resolved first; an ISO code whose lookup gives an empty cName skips
                    // the warehouse search entirely.
                    warenlager.fillListFromDB("SELECT * FROM dbo.tWarenLager WHERE cLand = @Land AND nAktiv = 1", false, new pelriTix("@Land", land.cName));
                    var selectedlager = warenlager.FirstOrDefault(l => l.IstFbaLager == false);
                    if (selectedlager is not null)
                    {
                        address.Name = selectedlager.cEmpfaengerFirma;
                        address.Line1 = selectedlager.cStrasse;
                        address.Line2 = string.Empty;
                        address.Line3 = string.Empty;
                        address.City = selectedlager.cOrt;
                        address.County = selectedlager.cLand;
                        address.StateOrRegion = selectedlager.cBundesland;
                        address.Postalcode = selectedlager.cPLZ;
                        address.Countrycode = selectedlager.cLandISO;
                    }
                }
            }
            // This also catches a warehouse that was found but has a blank required field, for
            // example no cPLZ; the company address then replaces every field rather than filling
            // gaps.
            if (address.IsEmpty)
            {
                address.Name = firma.cName;
                address.Line1 = firma.cStrasse;
                address.Line2 = string.Empty;
                address.Line3 = string.Empty;
                address.City = firma.cOrt;
                address.County = firma.cLand;
                // The company fallback sets no region.
                address.StateOrRegion = string.Empty;
                address.Postalcode = firma.cPLZ;
                address.Countrycode = firma.cLandISO;
            }
            return address;
        }
    }

    public class ShipFromAddress : CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Versand.IAmazonLieferscheinposVersandadresse
    {
        /// <summary>
        /// Line2, Line3, County, StateOrRegion and Countrycode do not count toward emptiness.
        /// </summary>
        public bool IsEmpty => string.IsNullOrEmpty(Name) || string.IsNullOrEmpty(Line1) ||
                               string.IsNullOrEmpty(Postalcode) || string.IsNullOrEmpty(City);
        public string? Name { get; set; } = null;
        public string? Line1 { get; set; } = null;
        public string? Line2 { get; set; } = null;
        public string? Line3 { get; set; } = null;
        public string? City { get; set; } = null;
        public string? County { get; set; } = null;
        public string? StateOrRegion { get; set; } = null;
        public string? Postalcode { get; set; } = null;
        public string? Countrycode { get; set; } = null;
    }
}
