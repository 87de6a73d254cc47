/*
 * Domain wrapper over the mobile Inventur data gateway, scoped by warehouse key. It lists
 * Inventuren, fetches one by key, and marks one as gezaehlt. Each method forwards its keys
 * unchanged, and the class keeps only the gateway reference and checks nothing itself.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Gateways.WMS.Mobile;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Inventur;
using CYLATRO.Domain.Contracts.Services.WMS.Mobile;
using CYLATRO.Shared.Attributes.Documentation;

namespace CYLATRO.Domain.Wawi.Services.WMS.Mobile
{
    [Documentation]
    public class MobileInventurControllerService : DomainServiceBase, IMobileInventurControllerService
    {
        /// <summary>
        /// The field is named without the Mobile prefix of its constructor parameter, but it holds
        /// that same injected gateway.
        /// </summary>
        private readonly IMobileInventurControllerDataGateway _inventurControllerDataGateway;

        public MobileInventurControllerService(
            IMobileInventurControllerDataGateway mobileInventurControllerDataGateway 
            )
        {
            _inventurControllerDataGateway = mobileInventurControllerDataGateway;
        }

        public List<MobileInventurDto> GetAllInventur(WarenlagerKey warenlagerKey)
        {
            return _inventurControllerDataGateway.GetAllInventur(warenlagerKey);
        }

        public MobileInventurDto GetInventurById(WMSInventurKey wmsInventurKey, WarenlagerKey warenlagerKey)
        {
            return _inventurControllerDataGateway.GetInventurById(wmsInventurKey, warenlagerKey);
        }

        /// <summary>
        /// Returns nothing, so a caller learns of a failure only through an exception, if the
        /// gateway throws one.
        /// </summary>
        public void SetInventurGezaehlt(WMSInventurKey wmsInventurKey, WarenlagerKey warenlagerKey)
        {
            _inventurControllerDataGateway.SetInventurGezaehlt(wmsInventurKey, warenlagerKey);
        }
    }
}
