/*
 * Lists the Lagerbereiche of one warehouse for the mobile WMS client by handing the warehouse key
 * to the injected gateway and returning its list unchanged.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Gateways.WMS.Mobile;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.WarenLagerBereich;
using CYLATRO.Domain.Contracts.Services.WMS.Mobile;
using CYLATRO.Shared.Attributes.Documentation;

namespace CYLATRO.Domain.Wawi.Services.WMS.Mobile
{
    [Documentation]
    public class MobileWarenLagerBereichControllerService : DomainServiceBase, IMobileWarenLagerBereichControllerService
    {
        /// <summary>
        /// Assigned once in the constructor and the only state this service has.
        /// </summary>
        private readonly IMobileWarenLagerBereichControllerDataGateway _mobileWarenLagerBereichControllerDataGateway;

        public MobileWarenLagerBereichControllerService(IMobileWarenLagerBereichControllerDataGateway mobileWarenLagerBereichControllerDataGateway)
        {
            this._mobileWarenLagerBereichControllerDataGateway = mobileWarenLagerBereichControllerDataGateway;
        }

        public List<MobileWarenLagerBereichDto> GetAllLagerBereichByWarenlager(WarenlagerKey warenlagerKey)
        {
            // No filtering or sorting happens here, so the order of the list and any empty result
            // come from the gateway.
            return _mobileWarenLagerBereichControllerDataGateway.GetAllLagerBereichByWarenlager(warenlagerKey);
        }
    }
}
