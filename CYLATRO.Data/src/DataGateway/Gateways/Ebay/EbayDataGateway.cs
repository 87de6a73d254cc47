/*
 * Reads the unlocked eBay accounts and, for listing templates picked by key, deletes them or moves
 * them to another account. Each call runs one statement on a connection of its own, through the
 * base class's Query or Execute.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Gateways.Ebay;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Ebay;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.Ebay
{
    /// <summary>
    /// The eBay accounts (ebay_user) and the listing templates (ebay_item) of the articles.
    /// </summary>
    public class EbayDataGateway : DataGatewayBase, IEbayDataGateway
    {
        public EbayDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>The accounts that are not locked.</summary>
        public IEnumerable<EbayUserDto> GetEbayUsers() =>
            Query<EbayUserDto>("SELECT * FROM dbo.ebay_user WHERE ebay_user.nGesperrt = 0 ORDER BY ebay_user.kEbayuser");

        /// <summary>
        /// The selected keys become their integer identifiers through Ids and are bound as one IN
        /// list, so the whole selection goes in a single statement.
        /// </summary>
        public void DeleteEbayVorlage(IEnumerable<EbayItemKey> selectedEbayItems) =>
            Execute("DELETE FROM dbo.ebay_item WHERE kItem IN @kItem", new { kItem = Ids(selectedEbayItems) });

        /// <summary>
        /// The item key's kEbayItem is bound under the column name kItem.
        /// </summary>
        public void ChangedEbayUser(EbayItemKey eBayItemKey, EbayUserKey eBayUserKey) =>
            Execute("UPDATE dbo.ebay_item SET kEbayUser = @kEbayUser WHERE kItem = @kItem", new { kItem = eBayItemKey.kEbayItem, eBayUserKey.kEbayUser });
    }
}
