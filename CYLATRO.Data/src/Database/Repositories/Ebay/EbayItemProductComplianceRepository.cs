using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database.Entities.Ebay;

namespace CYLATRO.Database.Repositories.Ebay
{
    /// <summary>
    /// Reads the compliance policies chosen for listings (Ebay.tEbayItemProductCompliance) through one connection.
    /// </summary>
    public sealed class EbayItemProductComplianceRepository : IDisposable
    {
        private IDatabaseConnection _connection;

        public EbayItemProductComplianceRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>The policies of the listings with these keys.</summary>
        public IList<EbayItemProductComplianceEntity> FindByItemId(IEnumerable<int> itemIds)
        {
            return _connection.FindAllWhere<EbayItemProductComplianceEntity>("kItem IN (SELECT CAST(value AS INT) FROM STRING_SPLIT(@ItemIds, ','))",
                new { ItemIds = string.Join(",", itemIds.Select(id => id.ToString(System.Globalization.CultureInfo.InvariantCulture))) });
        }

        public void Dispose()
        {
            _connection = null;
        }
    }
}
