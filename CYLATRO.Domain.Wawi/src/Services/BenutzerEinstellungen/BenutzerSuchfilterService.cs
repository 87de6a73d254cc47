/*
 * Manages saved search filters by forwarding reads, saves and deletes to the filter data gateway.
 * Before a save, every filter in the batch is checked for a name, a user key and a value, and the
 * whole batch is refused at the first failed check. The action resolvers pair each loaded filter
 * with the requesting user's admin status, which is fetched once per call from the permission
 * service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Gateways.Benutzer;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen;
using CYLATRO.Domain.Contracts.Services.Authorization;
using CYLATRO.Domain.Contracts.Services.BenutzerEinstellungen;
using CYLATRO.Shared.Extensions;
using CYLATRO.Shared.Logging;

namespace CYLATRO.Domain.Wawi.Services.BenutzerEinstellungen
{
    public class BenutzerSuchfilterService : IBenutzerSuchfilterService
    {
        private readonly IBenutzerSuchfilterDataGateway _benutzerSuchfilterDataGateway;
        private readonly IBenutzerBerechtigungService _benutzerBerechtigungService;

        public BenutzerSuchfilterService(IBenutzerSuchfilterDataGateway benutzerSuchfilterDataGateway,
                                         IBenutzerBerechtigungService benutzerBerechtigungService)
        {
            _benutzerSuchfilterDataGateway = benutzerSuchfilterDataGateway;
            _benutzerBerechtigungService = benutzerBerechtigungService; 
        }

        public Action<string, LogLevel> Log { get; set; }

        public ICollection<IBenutzerSuchfilterAllowedActionsResolver> GetAllowedBenutzerSuchfilterActions(ICollection<BenutzerSuchfilterKey> benutzerSuchfilterKeys, BenutzerKey benutzerKey)
        {
            // Admin status is looked up once and shared by every resolver built below, so a whole
            // batch of keys costs a single permission check.
            var isUserAdmin = _benutzerBerechtigungService.IsUserAdmin(benutzerKey);
            var benutzerSuchfilterDtos = _benutzerSuchfilterDataGateway.GetFilters(benutzerSuchfilterKeys);
            var dtoOrNullRestricted = benutzerSuchfilterDtos.Select(x => new BenutzerSuchfilterAllowedActionsResolver(x, isUserAdmin));
            // ToArray builds all resolvers now; otherwise the Select would stay deferred and
            // create new resolvers on each enumeration.
            return dtoOrNullRestricted.ToArray();
        }

        public IEnumerable<BenutzerSuchfilterDto> GetGlobalSuchfilters()
        {
            return _benutzerSuchfilterDataGateway.GetGlobalSuchfilters();
        }

        public IEnumerable<BenutzerSuchfilterDto> GetUserSuchfilters(BenutzerKey benutzerKey)
        {
            return _benutzerSuchfilterDataGateway.GetUserSuchfilters(benutzerKey);
        }

        public IEnumerable<BenutzerSuchfilterDto> GetGlobalAndUserSuchfilters(BenutzerKey benutzerKey)
        {
            return _benutzerSuchfilterDataGateway.GetGlobalAndUserSuchfilters(benutzerKey);
        }

        public BenutzerSuchfilterDto CreateNewFilter(BenutzerKey benutzerKey, SuchfilterTyp filterTyp, SuchfilterModus filterModus)
        {
            // Returns an unsaved DTO with a placeholder name and no filter key. Value is not set
            // here, and SaveFilter refuses a blank Value, so callers fill it in before saving.
            var newFilter = new BenutzerSuchfilterDto()
            {
                Name = "neuerFilter",
                BenutzerKey = benutzerKey,
                SuchfilterTyp = filterTyp,
                Modus = filterModus,
            };

            return newFilter;
        }
       
        public ICollection<BenutzerSuchfilterKey> SaveFilter(IEnumerable<BenutzerSuchfilterDto> benutzerSuchfilterList)
        {
            CodeGuard.ArgumentNotNull(() => benutzerSuchfilterList);

            // The checks run over the whole list in this order: name, then user, then Value. The
            // first rule any filter breaks decides the message, and nothing reaches the gateway.
            // An empty list passes all three checks and is passed on to the gateway.
            if (benutzerSuchfilterList.Any(f => string.IsNullOrWhiteSpace(f.Name)))
                throw new System.InvalidOperationException("you must provide a name for filters");
            // A filter is refused if its key is null or if IsNew() is true for it.
            if (benutzerSuchfilterList.Any(f => f.BenutzerKey == null || f.BenutzerKey.IsNew()))
                throw new System.InvalidOperationException("you must provide a valid user");
            if (benutzerSuchfilterList.Any(f => string.IsNullOrWhiteSpace(f.Value)))
                throw new System.InvalidOperationException("filter must not have empty property 'Value'");
            
            return _benutzerSuchfilterDataGateway.SaveFilter(benutzerSuchfilterList);
        }

        public ICollection<BenutzerSuchfilterKey> SaveFilter(BenutzerSuchfilterDto filter)
        {
            // Wraps the single filter in a one-element array so it goes through the same checks as
            // a batch.
            return SaveFilter(new [] {filter});
        }

        public void DeleteFilter(IEnumerable<BenutzerSuchfilterKey> filters)
        {
            _benutzerSuchfilterDataGateway.DeleteFilter(filters);
        }

        public IEnumerable<BenutzerSuchfilterDto> GetFilters(IEnumerable<BenutzerSuchfilterKey> keys)
        {
            return _benutzerSuchfilterDataGateway.GetFilters(keys);
        }
    }
}
