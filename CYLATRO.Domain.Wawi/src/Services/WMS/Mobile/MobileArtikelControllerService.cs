/*
 * Domain-layer facade that serves article lookups to the mobile WMS client by delegating every
 * call, with arguments unchanged, to one injected article data gateway. It covers keyword search,
 * articles on a Lagerplatz or in a box, and detail key/value pairs. It also adds or removes an
 * article within an Inventur at a Lagerplatz. Paging values, keys and strings pass through
 * untouched, so range checks, empty results and failures come from the gateway. Calls are
 * independent, and the only shared state is the gateway reference.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Gateways.WMS.Mobile;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Artikel;
using CYLATRO.Domain.Contracts.Services.WMS.Mobile;
using CYLATRO.Shared.Attributes.Documentation;

namespace CYLATRO.Domain.Wawi.Services.WMS.Mobile
{
    [Documentation]
    public class MobileArtikelControllerService : DomainServiceBase, IMobileArtikelControllerService
    {
        private readonly IMobileArtikelControllerDataGateway _mobileArtikelControllerDataGateway;

        public MobileArtikelControllerService(
            IMobileArtikelControllerDataGateway mobileArtikelControllerDataGateway 
            )
        {
            this._mobileArtikelControllerDataGateway = mobileArtikelControllerDataGateway;
        }

        /// <summary>
        /// start and length are forwarded as paging values without clamping, so negative or zero
        /// values reach the gateway as given.
        /// </summary>
        public List<MobileArtikelDto> GetAllArtikelByKeyWord(string searchKeyWord, int start, int length)
        {
            return _mobileArtikelControllerDataGateway.GetAllArtikelByKeyWord(searchKeyWord, start, length);
        }

        public List<MobileArtikelAufWarenLagerPlatzItem> GetAllArtikelAufWarenLagerPlatz(WarenLagerPlatzKey warenLagerPlatzKey, WarenlagerKey warenlagerKey, int start, int length)
        {
            return _mobileArtikelControllerDataGateway.GetAllArtikelAufWarenLagerPlatz(warenLagerPlatzKey, warenlagerKey, start, length);
        }

        /// <summary>
        /// Unlike GetAllArtikelAufWarenLagerPlatz, this method takes the warehouse key before the
        /// Lagerplatz key. It passes them to the gateway in that same order.
        /// </summary>
        public List<MobileArtikelAufWarenLagerPlatzItem> GetAllArtikelByLagerPlatzAndKeyword(WarenlagerKey warenlagerKey, WarenLagerPlatzKey warenLagerPlatzKey, string searchKeyWord, int start, int length)
        {
            return _mobileArtikelControllerDataGateway.GetAllArtikelByLagerPlatzAndKeyword(warenlagerKey, warenLagerPlatzKey, searchKeyWord, start, length);
        }

        public List<MobileArtikelInventurDto> GetAllArtikelByInventurAndLagerPlatz(WMSInventurKey wmsInventurKey, WarenLagerPlatzKey warenLagerPlatzKey)
        {
            return _mobileArtikelControllerDataGateway.GetAllArtikelByInventurAndLagerPlatz(wmsInventurKey, warenLagerPlatzKey);
        }

        public MobileArtikelInventurDto AddArtikelToInventurAndLagerPlatz(WMSInventurKey wmsInventurKey, WarenLagerPlatzKey warenLagerPlatzKey,
            MobileArtikelInventurDto artikel, BenutzerKey benutzerKey, WarenlagerKey warenlagerKey)
        {
            return _mobileArtikelControllerDataGateway.AddArtikelToInventurAndLagerPlatz(wmsInventurKey, warenLagerPlatzKey, artikel, benutzerKey, warenlagerKey);
        }

        public List<MobileArtikelInBox> GetAllArtikelInBox(BoxPlatzKey boxPlatzKey, WarenlagerKey warenlagerKey)
        {
            return _mobileArtikelControllerDataGateway.GetAllArtikelInBox(boxPlatzKey, warenlagerKey);
        }

        /// <summary>
        /// Delegates to the gateway's GetArtikelDetails and returns the list of string pairs as
        /// received. Their order and any duplicate keys are therefore whatever the gateway
        /// produces.
        /// </summary>
        public List<KeyValuePair<string, string>> GetAllArtikelDetails(ArtikelKey artikelKey)
        {
            return _mobileArtikelControllerDataGateway.GetArtikelDetails(artikelKey);
        }

        /// <summary>
        /// charge and mhd travel as plain strings alongside the keys, and the bool result is the
        /// gateway's, unaltered.
        /// </summary>
        public bool DeleteArtikelFromInventurAndLagerPlatz(WMSInventurKey wmsInventurKey, WarenLagerPlatzKey warenLagerPlatzKey, ArtikelKey artikelKey, string charge, string mhd)
        {
            return _mobileArtikelControllerDataGateway.DeleteArtikelFromInventurAndLagerPlatz(wmsInventurKey, warenLagerPlatzKey, artikelKey, charge, mhd);
        }
    }
}
