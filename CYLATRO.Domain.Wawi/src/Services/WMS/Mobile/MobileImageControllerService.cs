/*
 * Passes article image queries from the mobile WMS layer to the injected image data gateway. One
 * method returns all images of an article, and the other returns a single image. Results come back
 * unchanged, so an empty list or a missing image is whatever the gateway yields.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Gateways.WMS.Mobile;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.WMS.Mobile.Image;
using CYLATRO.Domain.Contracts.Services.WMS.Mobile;
using CYLATRO.Shared.Attributes.Documentation;

namespace CYLATRO.Domain.Wawi.Services.WMS.Mobile
{
    [Documentation]
    public class MobileImageControllerService : DomainServiceBase, IMobileImageControllerService
    {
        private readonly IMobileImageControllerDataGateway _mobileImageControllerDataGateway;

        public MobileImageControllerService(
            IMobileImageControllerDataGateway mobileImageControllerDataGateway )
        {
            this._mobileImageControllerDataGateway = mobileImageControllerDataGateway;
        }

        public List<MobileImageDto> GetAllImagesByArtikel(ArtikelKey artikelKey)
        {
            return _mobileImageControllerDataGateway.GetAllImagesByArtikel(artikelKey);
        }

        public MobileImageDto GetImageByArtikel(ArtikelKey artikelKey)
        {
            // When several images exist, the gateway decides which one is returned.
            return _mobileImageControllerDataGateway.GetImageByArtikel(artikelKey);
        }
    }
}
