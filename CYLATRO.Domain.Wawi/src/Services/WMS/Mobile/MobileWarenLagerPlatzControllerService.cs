/*
 * Domain facade for Lagerplatz queries on the mobile WMS side, delegating each method with
 * unchanged arguments to a single injected gateway. It supplies empty or article-assigned
 * Lagerplatz suggestions with paging, lookups by name or key, Lagerplätze tied to an Inventur, and
 * Lagerplätze holding a given article. Every method except SetWarenLagerPlatzEmptyByInventur
 * returns the gateway's result as received, and that one returns nothing. The gateway reference is
 * the only shared state.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Gateways.WMS.Mobile;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLagerPlatz;
using CYLATRO.Domain.Contracts.Services.WMS.Mobile;
using CYLATRO.Shared.Attributes.Documentation;

namespace CYLATRO.Domain.Wawi.Services.WMS.Mobile
{
    [Documentation]
    public class MobileWarenLagerPlatzControllerService : DomainServiceBase, IMobileWarenLagerPlatzControllerService
    {
        private readonly IMobileWarenLagerPlatzControllerDataGateway
            _mobileWarenLagerPlatzControllerDataGateway;

        public MobileWarenLagerPlatzControllerService(
            IMobileWarenLagerPlatzControllerDataGateway mobileWarenLagerPlatzControllerDataGateway
            )
        {
            this._mobileWarenLagerPlatzControllerDataGateway = mobileWarenLagerPlatzControllerDataGateway;
        }

        /// <summary>
        /// start and length page through the suggestions and reach the gateway without any range
        /// checks.
        /// </summary>
        public List<MobileWarenLagerPlatzVorschlagDto> GetAllEmptyWarenLagerPlatz(ArtikelKey artikelKey,
            WarenlagerKey warenlagerKey, int start, int length)
        {
            return _mobileWarenLagerPlatzControllerDataGateway.GetAllEmptyWarenLagerPlatz(artikelKey, warenlagerKey,
                start, length);
        }

        public List<MobileWarenLagerPlatzVorschlagDto> GetAllAssignedWarenLagerPlatz(ArtikelKey artikelKey,
            WarenlagerKey warenlagerKey, int start, int length)
        {
            return _mobileWarenLagerPlatzControllerDataGateway.GetAllAssignedWarenLagerPlatz(artikelKey, warenlagerKey,
                start, length);
        }

        /// <summary>
        /// The name string is forwarded verbatim, so trimming, letter case and an unmatched name
        /// are left to the gateway.
        /// </summary>
        public MobileWarenLagerPlatzDto GetWarenLagerPlatzByName(WarenlagerKey warenlagerKey,
            string warenLagePlatzName)
        {
            return _mobileWarenLagerPlatzControllerDataGateway.GetWarenLagerPlatzByName(warenlagerKey,
                warenLagePlatzName);
        }

        public MobileWarenLagerPlatzDto GetWarenLagerPlatzById(WarenlagerKey warenlagerKey,
            WarenLagerPlatzKey warenLagerPlatzKey)
        {
            return _mobileWarenLagerPlatzControllerDataGateway.GetWarenLagerPlatzById(warenlagerKey,
                warenLagerPlatzKey);
        }

        public List<MobileWarenLagerPlatzInventurDto> GetAllWarenLagerPlatzByInventur(WarenlagerKey warenlagerKey,
            WMSInventurKey wmsInventurKey)
        {
            return _mobileWarenLagerPlatzControllerDataGateway.GetAllWarenLagerPlatzByInventur(warenlagerKey,
                wmsInventurKey);
        }

        /// <summary>
        /// Combines a name lookup with an Inventur key and returns the Inventur variant of the
        /// Lagerplatz DTO, not the plain one.
        /// </summary>
        public MobileWarenLagerPlatzInventurDto GetWarenLagerPlatzByNameAndInventur(WarenlagerKey warenlagerKey,
            WMSInventurKey wmsInventurKey, string name)
        {
            return _mobileWarenLagerPlatzControllerDataGateway.GetWarenLagerPlatzByNameAndInventur(warenlagerKey,
                wmsInventurKey, name);
        }

        /// <summary>
        /// Leads with the article key, as the two suggestion methods do, while the lookups by name,
        /// key and Inventur lead with the warehouse key.
        /// </summary>
        public List<MobileWarenLagerPlatzArtikelDto> GetAllLagerPlatzMitArtikel(ArtikelKey artikelKey,
            WarenlagerKey warenlagerKey)
        {
            return _mobileWarenLagerPlatzControllerDataGateway.GetAllLagerPlatzMitArtikel(artikelKey, warenlagerKey);
        }

        /// <summary>
        /// Returns nothing. The three keys select the warehouse, the Inventur and the Lagerplatz
        /// that are handed to the gateway.
        /// </summary>
        public void SetWarenLagerPlatzEmptyByInventur(WarenlagerKey warenlagerKey, WMSInventurKey wmsInventurKey,
            WarenLagerPlatzKey warenLagerPlatzKey)
        {
            _mobileWarenLagerPlatzControllerDataGateway.SetWarenLagerPlatzEmptyByInventur(warenlagerKey, wmsInventurKey,
                warenLagerPlatzKey);
        }
    }
}
