/*
 * Finds the ship-from address of one delivery note position. It first looks for the warehouse the
 * position was booked out of, going from tWarenLagerAusgang through its storage place to
 * tWarenLager. Where no such warehouse exists, or its address counts as empty, it falls back to
 * the address of the firm given at construction. Each call builds a new ShipFromAddress, and the
 * instance holds no state besides the firm key.
 */
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Versand;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Versand;
using melveFen.Classes.Amazon.Fulfillment;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Amazon.AmazonBusiness
{
    /// <summary>
    /// Die Absenderadressen der Positionen eines Lieferscheins der Firma: das Lager, aus dem die Position ausgebucht wurde
    /// (dbo.tWarenLagerAusgang der Position über ihren Lagerplatz), sonst, wie der FulfillmentShippingAddressRetriever, die
    /// Adresse der Firma.
    /// </summary>
    public class AmazonLieferscheinposVersandadresseService : IAmazonLieferscheinposVersandadresseService
    {
        /// <summary>
        /// The firm is fixed for the instance and is read only in the fallback branch of
        /// GetAdresse.
        /// </summary>
        private readonly FirmaKey _firma;

        public AmazonLieferscheinposVersandadresseService(FirmaKey firma)
        {
            _firma = firma;
        }

        public IAmazonLieferscheinposVersandadresse GetAdresse(LieferscheinPosKey lieferscheinPos)
        {
            var address = new ShipFromAddress();
            var warenlager = new cylatroWarenlagerList();
            // The IN subquery returns each warehouse once, even when the position has several
            // outgoing bookings from places in the same warehouse.
            warenlager.fillListFromDB(
                "SELECT tWarenLager.* FROM dbo.tWarenLager" +
                " WHERE tWarenLager.kWarenLager IN (SELECT tWarenLagerPlatz.kWarenLager FROM dbo.tWarenLagerAusgang" +
                " JOIN dbo.tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerAusgang.kWarenLagerPlatz" +
                " WHERE tWarenLagerAusgang.kLieferscheinPos = @kLieferscheinPos)",
                false, new pelriTix("@kLieferscheinPos", lieferscheinPos.kLieferscheinPos));
            // When the position drew from several warehouses, only the first one in the list is
            // used. The query sets no order, so which one comes first is not fixed.
            var lager = warenlager.FirstOrDefault();
            if (lager is not null)
            {
                address.Name = lager.cEmpfaengerFirma;
                address.Line1 = lager.cStrasse;
                address.Line2 = string.Empty;
                address.Line3 = string.Empty;
                address.City = lager.cOrt;
                // County receives the country name (cLand), while Countrycode receives the ISO
                // code.
                address.County = lager.cLand;
                address.StateOrRegion = lager.cBundesland;
                address.Postalcode = lager.cPLZ;
                address.Countrycode = lager.cLandISO;
            }
            // This check also runs after a warehouse was found, so a warehouse whose fields leave
            // ShipFromAddress empty is replaced by the firm address.
            if (address.IsEmpty)
            {
                var firma = new cylatroFirma(_firma.kFirma);
                address.Name = firma.cName;
                address.Line1 = firma.cStrasse;
                address.Line2 = string.Empty;
                address.Line3 = string.Empty;
                address.City = firma.cOrt;
                address.County = firma.cLand;
                // The firm supplies no state or region, so the field is set empty rather than left
                // at a previous value.
                address.StateOrRegion = string.Empty;
                address.Postalcode = firma.cPLZ;
                address.Countrycode = firma.cLandISO;
            }
            return address;
        }
    }
}
