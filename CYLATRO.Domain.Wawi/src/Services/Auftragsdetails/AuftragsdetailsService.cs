namespace CYLATRO.Domain.Wawi.Services.Auftragsdetails
{
    using System.Collections.Generic;

    using CYLATRO.Data.Contracts.Gateways.Auftragsdetails;
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Data.Contracts.TransferObjects.Auftragsdetails;
    using CYLATRO.Domain.Contracts.Services.Auftragsdetails;

    /// <summary>
    /// Class AuftragsdetailsService.
    /// </summary>
    public class AuftragsdetailsService : DomainServiceBase, IAuftragsdetailsService
    {
        /// <summary>
        /// The auftragsdetails gateway.
        /// </summary>
        private readonly IAuftragsdetailsDataGateway _auftragsdetailsDataGateway;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuftragsdetailsService" /> class.
        /// </summary>
        /// <param name="auftragsdetailsDataGateway">The auftragsdetails gateway.</param>
        public AuftragsdetailsService(IAuftragsdetailsDataGateway auftragsdetailsDataGateway)
        {
            // Every method below passes straight through to this gateway, so results, nulls and
            // exceptions come from it unchanged.
            _auftragsdetailsDataGateway = auftragsdetailsDataGateway;
        }

        /// <summary>
        /// Gets the available lieferprioritaeten.
        /// </summary>
        /// <returns>The available lieferprioritaeten.</returns>
        public IEnumerable<LieferprioritaetDto> GetAvailableLieferprioritaeten()
        {
            // The sequence is returned as the gateway produced it; whether it is materialised or
            // deferred depends on the gateway.
            return _auftragsdetailsDataGateway.GetAvailableLieferprioritaeten();
        }

        /// <summary>
        /// Gets the available steuereinstellungen.
        /// </summary>
        /// <returns>The available steuereinstellungen.</returns>
        public IEnumerable<SteuereinstellungDto> GetAvailableSteuereinstellungen()
        {
            return _auftragsdetailsDataGateway.GetAvailableSteuereinstellungen();
        }

        /// <summary>
        /// Gets the available auftragskategorien.
        /// </summary>
        /// <returns>The available auftragskategorien.</returns>
        public IEnumerable<AuftragskategorieDto> GetAvailableAuftragskategorien()
        {
            return _auftragsdetailsDataGateway.GetAvailableAuftragskategorien();
        }

        /// <summary>
        /// Gets the available auftragsstatus.
        /// </summary>
        /// <returns>The available auftragsstatus.</returns>
        public IEnumerable<AuftragsstatusDto> GetAvailableAuftragsstatus()
        {
            return _auftragsdetailsDataGateway.GetAvailableAuftragsstatus();
        }

        /// <summary>
        /// Gets the auftragsdaten.
        /// </summary>
        /// <param name="auftragKey">The auftrag key.</param>
        /// <returns>AuftragDto.</returns>
        public AuftragDto GetAuftragsdaten(AuftragKey auftragKey)
        {
            // No validation of the key happens here; how an unknown or new key is handled is
            // decided by the gateway.
            return _auftragsdetailsDataGateway.GetAuftragsdaten(auftragKey);
        }

        /// <summary>
        /// Gets the auftragsadressen.
        /// </summary>
        /// <param name="auftragKey">The auftrag key.</param>
        /// <returns>AdressenDto.</returns>
        public AdressenDto GetAuftragsadressen(AuftragKey auftragKey)
        {
            // Addresses are fetched separately from the order data, so the two calls may reflect
            // different moments if data changes in between.
            return _auftragsdetailsDataGateway.GetAuftragsadressen(auftragKey);
        }

        /// <summary>
        /// Gets the erweiterte auftragsdaten.
        /// </summary>
        /// <param name="auftragKey">The auftrag key.</param>
        /// <returns>ErweiterteAuftragdatenDto.</returns>
        public IEnumerable<ErweiterteAuftragdatenDto> GetErweiterteAuftragsdaten(AuftragKey auftragKey)
        {
            // Returns a sequence, since one order may carry several extended data entries.
            return _auftragsdetailsDataGateway.GetErweiterteAuftragsdaten(auftragKey);
        }

        /// <summary>
        /// Gets the available ausliefereinstellungen.
        /// </summary>
        /// <returns>The available ausliefereinstellungen.</returns>
        public IEnumerable<AusliefereinstellungDto> GetAvailableAusliefereinstellungen()
        {
            return _auftragsdetailsDataGateway.GetAvailableAusliefereinstellungen();
        }
    }
}
