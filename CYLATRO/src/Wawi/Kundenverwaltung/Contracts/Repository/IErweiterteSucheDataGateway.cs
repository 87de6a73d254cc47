/*
 * Converts an extended-search filter to a string and back, and lists the customer custom fields
 * available for searching.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.TransferObjects.KundenVerwaltung.ErweiterteSuche;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.Repository
{
    public interface IErweiterteSucheDataGateway
    {
        string GetFilterString(KundeErweiterteSucheFilterDto kundeErweiterteSucheFilterDto);

        KundeErweiterteSucheFilterDto GetFilterFromString(string filterJson);

        ICollection<EigenesFeldSearchDto> GetAvailableKundeEigeneFelder();
    }
}
