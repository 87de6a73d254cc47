/*
 * Declares the Auftragsdetails reads. The GetAvailable methods take no key and list the choice
 * values for Lieferprioritaet, Steuereinstellung, Auftragskategorie, Auftragsstatus and
 * Ausliefereinstellung. The other three read one AuftragKey's Auftragsdaten, Adressen and
 * ErweiterteAuftragsdaten.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Auftragsdetails;

namespace CYLATRO.Data.Contracts.Gateways.Auftragsdetails
{
    public interface IAuftragsdetailsDataGateway
    {
        IEnumerable<LieferprioritaetDto> GetAvailableLieferprioritaeten();

        IEnumerable<SteuereinstellungDto> GetAvailableSteuereinstellungen();

        IEnumerable<AuftragskategorieDto> GetAvailableAuftragskategorien();

        IEnumerable<AuftragsstatusDto> GetAvailableAuftragsstatus();

        AuftragDto GetAuftragsdaten(AuftragKey auftragKey);

        AdressenDto GetAuftragsadressen(AuftragKey auftragKey);

        IEnumerable<ErweiterteAuftragdatenDto> GetErweiterteAuftragsdaten(AuftragKey auftragKey);

        IEnumerable<AusliefereinstellungDto> GetAvailableAusliefereinstellungen();
    }
}
