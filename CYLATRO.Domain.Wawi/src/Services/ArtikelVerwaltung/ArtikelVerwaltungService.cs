/*
 * Serves article management by passing most reads and category changes straight to the
 * article-management data gateway, and by enriching some results in memory. Category moves are
 * built from the gateway's copy and delete calls. Stock listings get blank storage types filled in
 * from the available warehouses. The Wawi, shop and customer-specific price listings compute a
 * gross price for each net row from the global company's tax rate, discount the Wawi and shop
 * rows, and attach the matching tiered prices. The price listings are iterators, so their gateway
 * calls and tax lookups run only when the result is enumerated, and run again on every
 * enumeration.
 */
using CYLATRO.Data.Contracts.Gateways.Artikel;
using CYLATRO.Data.Contracts.Gateways.ArtikelVerwaltung;
using CYLATRO.Data.Contracts.Gateways.CommonSelector;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung.Preis;
using CYLATRO.Data.Contracts.TransferObjects.CommonSelectors;
using CYLATRO.Domain.Contracts.Services.ArtikelVerwaltung;
using CYLATRO.Domain.Contracts.Services.CommonSelectors;
using CYLATRO.Domain.Contracts.Services.Kategorien;
using CYLATRO.Domain.Contracts.Services.PreisCalculator;
using CYLATRO.Shared.Extensions.Collections;

using CYLATRO.Domain.Contracts.Services.Steuer;
using CYLATRO.Shared.TransferObject.Identity;
using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Domain.Wawi.Services.ArtikelVerwaltung
{
    using CYLATRO.Shared.Extensions;

    /// <summary>
    /// All collaborators arrive through the constructor and are held read-only; no other state is
    /// kept between calls.
    /// </summary>
    internal class ArtikelVerwaltungService : DomainServiceBase, IArtikelVerwaltungService
    {
        readonly IArtikelVerwaltungDataGateway _artikelVerwaltungDataGateway;
        readonly ICommonSelectorDataGateway _commonSelectorDataGateway;
        readonly ICommonSelectorService _commonSelectorService;
        readonly ISteuerService _steuerService;
        readonly IPreisService _preisService;

        public ArtikelVerwaltungService(
            IArtikelVerwaltungDataGateway avdg,
            ICommonSelectorDataGateway commonSelectorDataGateway,
            ICommonSelectorService commonSelectorService,
            ISteuerService steuerService,
            IPreisService preisService) {

            _artikelVerwaltungDataGateway = avdg;
            _commonSelectorDataGateway = commonSelectorDataGateway;
            _commonSelectorService = commonSelectorService;
            _steuerService = steuerService;
            _preisService = preisService;
        }

        /// <summary>
        /// The copy into the target runs before the delete, and only the source key is handed to
        /// the delete.
        /// </summary>
        public void MoveArtikelToKategorie(List<ArtikelKey> artikelKeysToMove, KategorieKey sourceKategorieKey, KategorieKey targetKategorieKey)
        {
            this._artikelVerwaltungDataGateway.CopyArtikelToKategorie(artikelKeysToMove, targetKategorieKey);
            this._artikelVerwaltungDataGateway.DeleteArtikelFromKategorie(artikelKeysToMove, sourceKategorieKey);
        }

        /// <summary>
        /// With no source given, the gateway's delete-all call runs first and the copy second, so
        /// the delete cannot remove the target assignment the copy just made.
        /// </summary>
        public void MoveArtikelToKategorie(List<ArtikelKey> artikelKeysToMove, KategorieKey targetKategorieKey)
        {
            _artikelVerwaltungDataGateway.DeleteAllKategorieArtikel(artikelKeysToMove);
            _artikelVerwaltungDataGateway.CopyArtikelToKategorie(artikelKeysToMove, targetKategorieKey);
        }

        /// <summary>
        /// Performs the same gateway copy as the two-argument CopyArtikelToKategorie further down.
        /// </summary>
        public void CopyArtikelToKategorie(List<ArtikelKey> artikelKeysToMove, KategorieKey sourceKategorieKey, KategorieKey targetKategorieKey)
        {
            this._artikelVerwaltungDataGateway.CopyArtikelToKategorie(artikelKeysToMove, targetKategorieKey);
        }

        public List<ArtikelEigenschaftDto> GetArtikelEigenschaften(ArtikelKey artikelKey, SpracheKey spracheKey)
        {
            // ToList gives the caller a materialized List rather than the gateway's sequence.
            return this._artikelVerwaltungDataGateway.GetArtikelEigenschaften(artikelKey, spracheKey).ToList();
        }

        public List<ArtikelLagerBestandDto> GetArtikelLagerBestand(ArtikelKey artikelKey)
        {
            // Both lists are materialized first, so the loop below edits and returns the same DTO
            // objects.
            List<WarenlagerDto> availableWarenlager = _commonSelectorService.GetAvailableWarenlager().ToList();
            List<ArtikelLagerBestandDto> artikelLagerBestand = _artikelVerwaltungDataGateway.GetArtikelLagerBestaende(artikelKey).ToList();

            // Only entries whose Lagertyp is null, empty or whitespace are touched, and entries
            // that already carry a Lagertyp keep it.
            foreach (ArtikelLagerBestandDto bestand in (from bestand in artikelLagerBestand
                                                        where string.IsNullOrWhiteSpace(bestand.Lagertyp)
                                                        select bestand).ToList()) {

                // For example, a blank entry whose WarenlagerKey matches an available warehouse
                // gets that warehouse's type display value. A blank entry with no match keeps its
                // blank Lagertyp.
                WarenlagerDto warenlagerDto = availableWarenlager.FirstOrDefault(m => m.WarenlagerKey == bestand.WarenlagerKey);

                if (warenlagerDto != null) {
                    bestand.Lagertyp = warenlagerDto.WarenlagerTyp.GetDisplayValue();
                }
            }

            return artikelLagerBestand;
        }

        public List<ArtikelAuftragBestandDto> GetArtikelAuftragBestand(ArtikelKey artikelKey)
        {
            // Returned as a list, like the Zulauf listing below.
            return this._artikelVerwaltungDataGateway.GetArtikelAuftragBestaende(artikelKey).ToList();
        }

        public List<ArtikelZulaufBestandDto> GetArtikelZulaufBestand(ArtikelKey artikelKey)
        {
            return this._artikelVerwaltungDataGateway.GetArtikelZulaufBestaende(artikelKey).ToList();
        }

        public ArtikelBestandSummaryDto GetArtikelBestandSummary(ArtikelKey artikelKey)
        {
            return this._artikelVerwaltungDataGateway.GetArtikelBestandSummary(artikelKey);
        }

        public List<VerkaufsEinheitDto> GetVerkaufsEinheiten()
        {
            // Units are requested only for the standard language; Yield().ToList() feeds that
            // single key to the list-typed gateway parameter.
            var spracheKey = this._commonSelectorDataGateway.GetStandardSprache().SpracheKey;
            return this._commonSelectorDataGateway
                .GetVerkaufsEinheiten(spracheKey.Yield().ToList());
        }

        public List<ArtikelLieferantSummaryDto> GetArtikelLieferantSummary(ArtikelKey artikelKey)
        {
            return this._artikelVerwaltungDataGateway.GetArtikelLieferantSummary(artikelKey).ToList();
        }

        public IEnumerable<ArtikelEbayVorlageDto> GetArtikelEbayVorlagen(ArtikelKey artikelKey)
        {
            // Unlike the list-returning getters, the gateway sequence is passed on as is, without
            // ToList.
            return this._artikelVerwaltungDataGateway.GetArtikelEbayVorlagen(artikelKey);
        }

        public IEnumerable<ArtikelWawiPreisDto> GetArtikelWawiPreise(ArtikelKey artikelKey)
        {
            // The tiered prices used here come from the shop tiered-price call. They are loaded
            // once for the article and then filtered per net row by customer group.
            var artikelWawiNettopreise = _artikelVerwaltungDataGateway.GetArtikelWawiNettopreise(artikelKey);
            var staffelpreiseDto = _artikelVerwaltungDataGateway.GetArtikelShopStaffelpreise(artikelKey);

            if (artikelWawiNettopreise.Any()) {
                foreach (var nettopreisDto in artikelWawiNettopreise) {
                    // The gross price is derived from the undiscounted net price; the discount is
                    // applied to net and gross separately afterwards.
                    var bruttopreis = CalculateBruttopreis(nettopreisDto);
                    yield return CreateArtikelWawiPreisDto(staffelpreiseDto, nettopreisDto, bruttopreis);
                }
            }
        }

        public IEnumerable<ArtikelShopPreisDto> GetArtikelShopPreise(ArtikelKey artikelKey, ShopKey shopKey)
        {
            // The shop key narrows only the net prices; tiered prices are loaded for the whole
            // article and matched by customer group later.
            var artikelShopNettopreise = _artikelVerwaltungDataGateway.GetArtikelShopNettopreise(artikelKey, shopKey);
            var staffelpreiseDto = _artikelVerwaltungDataGateway.GetArtikelShopStaffelpreise(artikelKey);

            if (artikelShopNettopreise.Any()) {
                foreach (var nettopreisDto in artikelShopNettopreise) {
                    var bruttopreis = CalculateBruttopreis(nettopreisDto);
                    yield return CreateArtikelShopPreisDto(staffelpreiseDto, nettopreisDto, bruttopreis);
                }
            }
        }

        public IEnumerable<ArtikelAmazonPreisDto> GetAmazonArtikelPreise(ArtikelKey artikelKey)
        {
            // Amazon and eBay prices pass through without gross calculation, discount or tier
            // matching.
            return _artikelVerwaltungDataGateway.GetArtikelAmazonPreise(artikelKey);
        }

        public IEnumerable<ArtikelEbayPreisDto> GetArtikelEbayPreise(ArtikelKey artikelKey)
        {
            return _artikelVerwaltungDataGateway.GetArtikelEbayPreise(artikelKey);
        }

        public IEnumerable<ArtikelKundenIndividuellerPreisDto> GetArtikelKundenIndividuellePreise(ArtikelKey artikelKey)
        {
            var artikelKundenIndividuellerPreisDtos = _artikelVerwaltungDataGateway.GetArtikelKundenIndividuellePreise(artikelKey);
            // Customer-specific tiered prices are matched by customer key, not by customer group.
            var staffelpreiseDto = _artikelVerwaltungDataGateway.GetArtikelKundenIndividuellerStaffelpreise(artikelKey);

            if (artikelKundenIndividuellerPreisDtos.Any()) {
                foreach (var nettopreisDto in artikelKundenIndividuellerPreisDtos) {
                    var bruttopreis = CalculateBruttopreis(nettopreisDto);
                    yield return CreateArtikelKundenIndividuellerPreisDto(staffelpreiseDto, nettopreisDto, bruttopreis);
                }
            }
        }

        private ArtikelKundenIndividuellerPreisDto CreateArtikelKundenIndividuellerPreisDto(
            IEnumerable<ArtikelKundenStaffelpreisDto> staffelpreiseDto,
            ArtikelKundenIndividuellerNettoPreisDto nettopreisDto,
            decimal bruttopreis) {

            // The filter is a deferred LINQ query over the article's tiered prices, keeping only
            // rows for this net row's customer.
            var staffelpreis = staffelpreiseDto.Where(x => x.KundeKey == nettopreisDto.KundeKey);

            // No discount is applied on this path: the net price is copied as is, and the gross
            // comes from CalculateBruttopreis.
            var artikelShopPreisDto = new ArtikelKundenIndividuellerPreisDto(nettopreisDto, staffelpreis) {
                Nettopreis = nettopreisDto.Nettopreis,
                Bruttopreis = bruttopreis
            };

            return artikelShopPreisDto;
        }

        private ArtikelShopPreisDto CreateArtikelShopPreisDto(
            IEnumerable<ArtikelKundenGruppenStaffelpreisDto> staffelpreiseDto,
            ArtikelShopNettopreisDto nettopreisDto,
            decimal bruttopreis) {

            // The same Rabatt goes through the price service once for the net price and once for
            // the gross price.
            var rabattierterNettopreis = _preisService.Rabattiere(nettopreisDto.Nettopreis, nettopreisDto.Rabatt);
            var rabattierterBruttopreis = _preisService.Rabattiere(bruttopreis, nettopreisDto.Rabatt);
            // Keeps only the tiered prices of this row's customer group, as a deferred query.
            var staffelpreise = staffelpreiseDto.Where(x => x.KundenGruppeKey == nettopreisDto.KundenGruppeKey);

            var artikelShopPreisDto = new ArtikelShopPreisDto(nettopreisDto, staffelpreise) {
                RabattierterNettopreis = rabattierterNettopreis,
                RabattierterBruttopreis = rabattierterBruttopreis
            };

            return artikelShopPreisDto;
        }

        private ArtikelWawiPreisDto CreateArtikelWawiPreisDto(
            IEnumerable<ArtikelKundenGruppenStaffelpreisDto> staffelpreiseDto,
            ArtikelWawiNettopreisDto nettopreisDto,
            decimal bruttopreis) {

            // Follows the same steps as the shop variant, with a Wawi net row as input.
            var rabattierterNettopreis = _preisService.Rabattiere(nettopreisDto.Nettopreis, nettopreisDto.Rabatt);
            var rabattierterBruttopreis = _preisService.Rabattiere(bruttopreis, nettopreisDto.Rabatt);
            var staffelpreise = staffelpreiseDto.Where(x => x.KundenGruppeKey == nettopreisDto.KundenGruppeKey);

            var artikelShopPreisDto = new ArtikelWawiPreisDto(nettopreisDto, staffelpreise) {
                RabattierterNettopreis = rabattierterNettopreis,
                RabattierterBruttopreis = rabattierterBruttopreis
            };

            return artikelShopPreisDto;
        }

        /// <summary>
        /// The constraint lets Wawi, shop and customer-specific net rows share this helper through
        /// their common ArtikelNettopreisDto members.
        /// </summary>
        private decimal CalculateBruttopreis<T>(T nettopreisDto)
            where T : ArtikelNettopreisDto {

            var nettopreis = nettopreisDto.Nettopreis;
            var steuerklasseKey = nettopreisDto.SteuerklasseKey;
            // The tax rate is always looked up for FirmaKey.GlobaleFirma with the row's tax class,
            // whatever shop or customer the row belongs to.
            var steuersatz = _steuerService.GetSteuersatz(FirmaKey.GlobaleFirma, steuerklasseKey);

            // The rate is cast to decimal before the price service turns net into gross.
            return _preisService.CalculateBruttopreis(nettopreis, (decimal)steuersatz);
        }

        public ArtikelHoverInformationDto GetArtikelHoverInformation(ArtikelKey artikelKey)
        {
            // Passes the gateway's hover data through unchanged.
            return _artikelVerwaltungDataGateway.GetArtikelHoverInformation(artikelKey);
        }

        public void CopyArtikelToKategorie(List<ArtikelKey> artikelKeysToCopy, KategorieKey targetKategorieKey)
        {
            // Only copies, so existing category assignments of the articles stay as they are.
            _artikelVerwaltungDataGateway.CopyArtikelToKategorie(artikelKeysToCopy, targetKategorieKey);
        }

        public IEnumerable<ArtikelKey> GetArtikelKeys(IEnumerable<KategorieKey> kategorieKeys)
        {
            // The gateway sequence is returned without materializing, so it is evaluated when the
            // caller enumerates it.
            return _artikelVerwaltungDataGateway.GetArtikelKeys(kategorieKeys);
        }
    }
}
