/*
 * eBay service that deletes eBay templates, switches an item to another eBay user, and lists the
 * eBay users.
 */
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Ebay;

namespace CYLATRO.Domain.Contracts.Services.Ebay
{
    public interface IEbayService : IDomainService
    {
        void DeleteEbayVorlage(IEnumerable<EbayItemKey> selectedEbayItems);

        void ChangedEbayUser(EbayItemKey eBayItemKey, EbayUserKey eBayUserKey);

        IEnumerable<EbayUserDto> GetEbayUsers();
    }
}
