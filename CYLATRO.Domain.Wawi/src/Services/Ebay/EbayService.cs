/*
 * Thin eBay domain service. Deleting templates, reassigning an item's eBay user and listing eBay
 * users are each forwarded unchanged to the eBay data gateway, with no checks added here.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Gateways.Ebay;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Ebay;
using CYLATRO.Domain.Contracts.Services.Ebay;

namespace CYLATRO.Domain.Wawi.Services.Ebay
{
    public class EbayService : DomainServiceBase, IEbayService
    {
        private readonly IEbayDataGateway _eBayDataGateway;

        public EbayService(IEbayDataGateway eBayDataGateway)
        {
            _eBayDataGateway = eBayDataGateway;
        }

        public void DeleteEbayVorlage(IEnumerable<EbayItemKey> selectedEbayItems)
        {
            // The whole key sequence goes to the gateway in a single call, so any per-item
            // handling happens there.
            _eBayDataGateway.DeleteEbayVorlage(selectedEbayItems);
        }

        public void ChangedEbayUser(EbayItemKey eBayItemKey, EbayUserKey eBayUserKey)
        {
            _eBayDataGateway.ChangedEbayUser(eBayItemKey,eBayUserKey);   
        }

        public IEnumerable<EbayUserDto> GetEbayUsers()
        {
            return _eBayDataGateway.GetEbayUsers();
        }
    }
}
