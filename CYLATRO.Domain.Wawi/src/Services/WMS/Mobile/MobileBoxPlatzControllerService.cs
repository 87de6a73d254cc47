/*
 * Forwards box-place lookups for the mobile WMS client to the injected BoxPlatz data gateway. One
 * method fetches a single box by key, and the other lists the boxes holding a given article.
 * Nothing is validated or cached here.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Gateways.WMS.Mobile;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.BoxPlatz;
using CYLATRO.Domain.Contracts.Services.WMS.Mobile;
using CYLATRO.Shared.Attributes.Documentation;

namespace CYLATRO.Domain.Wawi.Services.WMS.Mobile
{
    [Documentation]
    public class MobileBoxPlatzControllerService : DomainServiceBase, IMobileBoxPlatzControllerService
    {
        private readonly IMobileBoxPlatzControllerDataGateway _mobileBoxPlatzControllerDataGateway;

        public MobileBoxPlatzControllerService(
            IMobileBoxPlatzControllerDataGateway mobileBoxPlatzControllerDataGateway 
            )
        {
            _mobileBoxPlatzControllerDataGateway = mobileBoxPlatzControllerDataGateway;
        }

        public MobileBoxPlatzDto GetBoxById(WarenlagerKey warenlagerKey, BoxPlatzKey boxPlatzKey)
        {
            return _mobileBoxPlatzControllerDataGateway.GetBoxById(warenlagerKey, boxPlatzKey);
        }

        /// <summary>
        /// The gateway call receives the article key first, the reverse of this method's own
        /// parameter order. Keep this reordering in step when editing either signature.
        /// </summary>
        public List<MobileBoxPlatzArtikelDto> GetAllBoxenMitArtikel(WarenlagerKey warenlagerKey, ArtikelKey artikelKey)
        {
            return _mobileBoxPlatzControllerDataGateway.GetAllBoxenMitArtikel(artikelKey, warenlagerKey);
        }
    }
}
