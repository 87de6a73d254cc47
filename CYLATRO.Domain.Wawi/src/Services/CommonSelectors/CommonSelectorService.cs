/*
 * Supplies lookup lists for selection controls (Versandarten, Warenlager, Zahlungsarten, Sprachen,
 * Shops and more) by passing most requests straight to one data gateway. Only the Warenlager list
 * is post-processed: each entry gets a WarenlagerTyp derived from its own fields. Merkmal and
 * Artikel attribute lookups are requested with two language keys, the standard language read from
 * the gateway and the fixed GlobalValid key. The language list can also be extended with a
 * synthetic "Global" entry that is built locally.
 */
namespace CYLATRO.Domain.Wawi.Services.CommonSelectors
{
    using CYLATRO.Data.Contracts.Gateways.CommonSelector;
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
    using CYLATRO.Domain.Contracts.Services.CommonSelectors;
    using CYLATRO.Shared.Extensions;
    using CYLATRO.Shared.TransferObject.Identity;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    internal class CommonSelectorService : DomainServiceBase, ICommonSelectorService
    {
        private readonly ICommonSelectorDataGateway _selectorDataGateway;

        public CommonSelectorService(ICommonSelectorDataGateway commonSelectorDataGateway)
        {
            _selectorDataGateway = commonSelectorDataGateway;
        }

        public IEnumerable<VersandartDto> GetAvailableVersandarten()
        {
            return _selectorDataGateway.GetAvailableVersandarten();
        }

        public IEnumerable<WarenlagerDto> GetAvailableWarenlager()
        {
            // Materialized into a list, so the objects updated below are exactly the objects
            // handed back to the caller.
            var availableWarenlager = _selectorDataGateway.GetAvailableWarenlager().ToList();
            // Each iteration writes only to its own DTO, and EvaluateWarenlagerTyp reads only that
            // DTO, so the entries can be typed in parallel; the order of the list is unchanged.
            Parallel.ForEach(availableWarenlager, warenlagerDto =>
            {
                warenlagerDto.WarenlagerTyp = EvaluateWarenlagerTyp(warenlagerDto);
            });
            return availableWarenlager;
        }

        /// <summary>
        /// Picks the type by priority: a set FulfillmentTyp wins, then Lagerplatzverwaltung gives
        /// Fifo, then a Quelllager plus Ziellager pair gives Auslieferungslager, and otherwise
        /// Standard. Example: FulfillmentTyp.Null, no Lagerplatzverwaltung and both keys set yields
        /// Auslieferungslager; with Lagerplatzverwaltung switched on, the same entry yields Fifo.
        /// </summary>
        private WarenlagerTyp EvaluateWarenlagerTyp(WarenlagerDto warenlagerDto)
        {
            if (warenlagerDto.FulfillmentTyp != FulfillmentTyp.Null)
            {
                switch (warenlagerDto.FulfillmentTyp)
                {
                    case FulfillmentTyp.Amazon:
                        return WarenlagerTyp.Amazon;
                    case FulfillmentTyp.Dhl:
                        return WarenlagerTyp.Dhl;
                    case FulfillmentTyp.Hermes:
                        return WarenlagerTyp.Hermes;
                    default:
                        // Any FulfillmentTyp other than Null, Amazon, Dhl or Hermes aborts the
                        // whole Warenlager list, because the exception leaves Parallel.ForEach
                        // wrapped in an AggregateException.
                        throw new ArgumentOutOfRangeException();
                }
            }

            if (warenlagerDto.UseLagerplatzVerwaltung)
            {
                return WarenlagerTyp.Fifo;
            }

            // Both keys must be set; a Warenlager with only one of them stays Standard.
            if (!IdentityKey.IsNullOrNew(warenlagerDto.QuelllagerKey) && !IdentityKey.IsNullOrNew(warenlagerDto.ZiellagerKey))
            {
                return WarenlagerTyp.Auslieferungslager;
            }

            return WarenlagerTyp.Standard;
        }

        public IEnumerable<ZahlungsartDto> GetAvailableZahlungsarten()
        {
            return _selectorDataGateway.GetAvailableZahlungsarten();
        }

        public IEnumerable<FirmaDto> GetAvailableFirmen()
        {
            return _selectorDataGateway.GetAvailableFirmen();
        }

        public IEnumerable<VertreterDto> GetAvailableVertreter()
        {
            return _selectorDataGateway.GetAvailableVertreter();
        }

        public IEnumerable<RueckhaltegrundDto> GetAvailableRueckhaltegruende()
        {
            return _selectorDataGateway.GetAvailableRueckhaltegruende();
        }

        public IEnumerable<MerkmalSearchDto> GetAllMerkmalSearchEntries()
        {
            var standardSprache = GetStandardSprache();

            // Two-element key list: the standard language first, then GlobalValid, and the gateway
            // receives both.
            var availableSprachen = standardSprache.SpracheKey.Yield().Concat(SpracheKey.GlobalValid.Yield()).ToList();
            return _selectorDataGateway.GetAllMerkmalSearchEntries(availableSprachen);
        }

        public IEnumerable<AttributSearchDto> GetAvailableArtikelAttribute()
        {
            var standardSprache = GetStandardSprache();
            // Same two-key language list as for the Merkmal entries.
            var availabelSpachen = standardSprache.SpracheKey.Yield().Concat(SpracheKey.GlobalValid.Yield()).ToList();
            return _selectorDataGateway.GetAvailableArtikelAttribute(availabelSpachen);
        }

        public IEnumerable<AttributSearchDto> GetAvailableArtikelEigeneFelder()
        {
            return _selectorDataGateway.GetAvailableArtikelEigeneFelder();
        }

        public SpracheDto GetStandardSprache()
        {
            return _selectorDataGateway.GetStandardSprache();
        }

        public List<ShopDto> GetAvailableShops()
        {
            return _selectorDataGateway.GetAvailableShops();
        }

        public List<SpracheDto> GetAvailableSprachen()
        {
            // The Global entry is appended last and does not come from the gateway;
            // GetAktiveSprachen returns the gateway list without it.
            var globalValidSprache = GetGlobalValidSprache();
            return _selectorDataGateway.GetAvailableSprachen().Concat(globalValidSprache.Yield()).ToList();
        }

        public List<SpracheDto> GetAktiveSprachen()
        {
            return _selectorDataGateway.GetAvailableSprachen().ToList();
        }

        public IEnumerable<KundenGruppeDto> GetAvailableKundenGruppen()
        {
            return _selectorDataGateway.GetAvailableKundenGruppen();
        }

        public IEnumerable<LieferantDto> GetAvailableLieferanten()
        {
            return _selectorDataGateway.GetAvailableLieferanten();
        }

        public IEnumerable<PlattformDto> GetAvailablePlattformen()
        {
            return _selectorDataGateway.GetAvailablePlattformen();
        }

        /// <summary>
        /// Builds a new instance on every call and never touches the gateway, so a caller that
        /// changes the returned object does not affect others.
        /// </summary>
        public SpracheDto GetGlobalValidSprache()
        {
            var sprache = new SpracheDto
            {
                SpracheKey = SpracheKey.GlobalValid,
                SpracheBezeichnung = "Global"
            };

            return sprache;
        }
    }
}
