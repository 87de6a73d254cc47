/*
 * Search filter service. It reads global, per-user or combined filters and creates a new filter of
 * a given type and mode for a user. It saves, deletes and reloads filters by key, and resolves for
 * each filter whether the given user may edit it.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen;

namespace CYLATRO.Domain.Contracts.Services.BenutzerEinstellungen
{
    public interface IBenutzerSuchfilterService : IDomainService
    {
        IEnumerable<BenutzerSuchfilterDto> GetGlobalSuchfilters();

        IEnumerable<BenutzerSuchfilterDto> GetUserSuchfilters(BenutzerKey benutzerKey);

        IEnumerable<BenutzerSuchfilterDto> GetGlobalAndUserSuchfilters(BenutzerKey benutzerKey);

        BenutzerSuchfilterDto CreateNewFilter(BenutzerKey benutzerKey, SuchfilterTyp filterTyp, SuchfilterModus filterModus);

        /// <summary>
        /// Both SaveFilter overloads return the keys of the saved filters, which GetFilters accepts
        /// to reload them.
        /// </summary>
        ICollection<BenutzerSuchfilterKey> SaveFilter(IEnumerable<BenutzerSuchfilterDto> benutzerSuchfilterList);

        ICollection<BenutzerSuchfilterKey> SaveFilter(BenutzerSuchfilterDto filter);

        void DeleteFilter(IEnumerable<BenutzerSuchfilterKey> filters);

        IEnumerable<BenutzerSuchfilterDto> GetFilters(IEnumerable<BenutzerSuchfilterKey> keys);

        ICollection<IBenutzerSuchfilterAllowedActionsResolver> GetAllowedBenutzerSuchfilterActions(ICollection<BenutzerSuchfilterKey> benutzerSuchfilterKeys, BenutzerKey benutzerKey);
    }
}
