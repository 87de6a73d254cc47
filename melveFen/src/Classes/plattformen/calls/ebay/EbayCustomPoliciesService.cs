/*
 * Reads the custom eBay policies stored for one item and turns each stored string id into a long.
 * Rows whose id cannot be parsed are dropped.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Database.Repositories.Ebay;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayPolicies;

namespace melveFen.Classes.plattformen.calls.ebay;
internal class EbayCustomPoliciesService(IDatabaseConnection connection) {
    private readonly IDatabaseConnection _connection = connection;

    public IList<EbayCustomPolicy> GetPolicies(int ebayItemId) {
        // The repository is disposed on return, after ToList has already run the query.
        using var repository = new EbayItemCustomPoliciesRepository(_connection.GetBatch());
        return repository.FindbyItemId(ebayItemId)
                         .Select(item => new EbayCustomPolicy { id = GetLong(item.Id), type = item.Type })
                         .Where(item => item.id >= 0)
                         .ToList();
    }

    /// <summary>
    /// Null, non-numeric or overflowing ids give -1, so "12a" becomes -1 and the id &gt;= 0 filter
    /// removes it, as it also removes a parsed "-5".
    /// </summary>
    private static long GetLong(string? id) => long.TryParse(id, out long longId) ? longId : -1;
}
