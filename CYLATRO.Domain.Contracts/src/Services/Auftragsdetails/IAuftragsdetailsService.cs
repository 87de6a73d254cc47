/*
 * Domain service for order details. It returns one order's data, addresses and extended data by
 * AuftragKey. It also supplies the selection lists for priorities, tax settings, categories,
 * statuses and delivery settings.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Auftragsdetails;

namespace CYLATRO.Domain.Contracts.Services.Auftragsdetails
{
    public interface IAuftragsdetailsService : IDomainService
    {
        AuftragDto GetAuftragsdaten(AuftragKey currentAuftragKey);

        AdressenDto GetAuftragsadressen(AuftragKey currentAuftragKey);

        IEnumerable<ErweiterteAuftragdatenDto> GetErweiterteAuftragsdaten(AuftragKey currentAuftragKey);

        /// <summary>
        /// The GetAvailable methods take no key, so their lists do not depend on any single order.
        /// </summary>
        IEnumerable<LieferprioritaetDto> GetAvailableLieferprioritaeten();

        IEnumerable<SteuereinstellungDto> GetAvailableSteuereinstellungen();

        IEnumerable<AuftragskategorieDto> GetAvailableAuftragskategorien();

        IEnumerable<AuftragsstatusDto> GetAvailableAuftragsstatus();

        IEnumerable<AusliefereinstellungDto> GetAvailableAusliefereinstellungen();
    }
}
