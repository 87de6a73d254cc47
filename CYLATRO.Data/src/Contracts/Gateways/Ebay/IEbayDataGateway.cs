/*
 * Declares eBay access: list EbayUserDto, delete Vorlagen for a batch of EbayItemKeys, and
 * ChangedEbayUser, which pairs one EbayItemKey with an EbayUserKey.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Ebay;

namespace CYLATRO.Data.Contracts.Gateways.Ebay
{
    public interface IEbayDataGateway
    {
        IEnumerable<EbayUserDto> GetEbayUsers();

        void DeleteEbayVorlage(IEnumerable<EbayItemKey> selectedEbayItems);

        void ChangedEbayUser(EbayItemKey eBayItemKey, EbayUserKey eBayUserKey);
    }
}
