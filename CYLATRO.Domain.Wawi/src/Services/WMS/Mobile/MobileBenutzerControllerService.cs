/*
 * Delegates the single query for WMS users straight to the injected Benutzer data gateway and
 * returns its list unchanged. The class holds no state besides that gateway.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Gateways.WMS.Mobile;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Benutzer;
using CYLATRO.Domain.Contracts.Services.WMS.Mobile;
using CYLATRO.Shared.Attributes.Documentation;

namespace CYLATRO.Domain.Wawi.Services.WMS.Mobile
{
    [Documentation]
    public class MobileBenutzerControllerService : DomainServiceBase, IMobileBenutzerControllerService
    {
        private readonly IMobileBenutzerControllerDataGateway _mobileBenutzerControllerDataGateway;

        public MobileBenutzerControllerService(IMobileBenutzerControllerDataGateway mobileBenutzerControllerDataGateway)
        {
            _mobileBenutzerControllerDataGateway = mobileBenutzerControllerDataGateway;
        }

        public List<MobileBenutzerDto> GetAllWmsBenutzer()
        {
            // No filtering or copying happens here, so callers receive the same list reference the
            // gateway returned.
            return _mobileBenutzerControllerDataGateway.GetAllWmsBenutzer();
        }
    }
}
