/*
 * Declares access to saved Suchfilter, both global and per BenutzerKey. SaveFilter stores a batch
 * and returns their BenutzerSuchfilterKeys, which GetFilters and DeleteFilter take back.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen;

namespace CYLATRO.Data.Contracts.Gateways.Benutzer
{
    public interface IBenutzerSuchfilterDataGateway
    {
        IEnumerable<BenutzerSuchfilterDto> GetGlobalSuchfilters();

        IEnumerable<BenutzerSuchfilterDto> GetUserSuchfilters(BenutzerKey benutzerKey);

        /// <summary>
        /// Both sets in one read.
        /// </summary>
        IEnumerable<BenutzerSuchfilterDto> GetGlobalAndUserSuchfilters(BenutzerKey benutzerKey);

        ICollection<BenutzerSuchfilterKey> SaveFilter(IEnumerable<BenutzerSuchfilterDto> benutzerSuchfilterList);

        void DeleteFilter(IEnumerable<BenutzerSuchfilterKey> filters);

        IEnumerable<BenutzerSuchfilterDto> GetFilters(IEnumerable<BenutzerSuchfilterKey> keys);
    }
}
