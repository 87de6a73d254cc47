/*
 * Reads and changes the category tree. The queries select categories or their keys and map the
 * rows to DTOs or to KategorieKey objects, and the one write moves a category under a new parent.
 * Every method opens its own connection through the base class, so the calls share no state and
 * need no order. Calls that take several keys pass the keys' integer identifiers as an IN list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Gateways.Kategorie;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.ArtikelVerwaltung;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.Kategorie
{
    /// <summary>
    /// The category tree (tkategorie, each row under its kOberKategorie; 0 is the root), the shops' categories
    /// (tKategorieShop) and the articles in a category (tkategorieartikel).
    /// </summary>
    public class KategorieDataGateway : DataGatewayBase, IKategorieDataGateway
    {
        /// <summary>
        /// Shared select list that callers append a WHERE or JOIN to, which is why it ends with a
        /// space.
        /// </summary>
        private const string KategorieSql = "SELECT k.kKategorie, k.kOberKategorie, k.cName FROM dbo.tkategorie k ";

        public KategorieDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// Goes one level down only, so a child's own children are left out;
        /// GetRecursiveChildKategorieKeys reaches every depth.
        /// </summary>
        public List<KategorieDto> GetDirectChildKategorieTreeItems(IEnumerable<KategorieKey> kategorieKeys) =>
            Query<KategorieDto>(KategorieSql + "WHERE k.kOberKategorie IN @kKategorie", new { kKategorie = Ids(kategorieKeys) });

        public List<KategorieDto> GetKategorieTreeItemsAll() => Query<KategorieDto>(KategorieSql);

        /// <summary>
        /// The shop filter sits in the join condition, so a category comes back once for each
        /// matching tKategorieShop row.
        /// </summary>
        public List<KategorieDto> GetKategorieTreeItemsByShop(ShopKey shopKey) =>
            Query<KategorieDto>(KategorieSql + "JOIN dbo.tKategorieShop s ON s.kKategorie = k.kKategorie AND s.kShop = @kShop", new { shopKey.kShop });

        public List<KategorieDto> GetKategorieTreeItemsByKey(List<KategorieKey> kategorieKeys) =>
            Query<KategorieDto>(KategorieSql + "WHERE k.kKategorie IN @kKategorie", new { kKategorie = Ids(kategorieKeys) });

        /// <summary>The categories below the given ones, at any depth.</summary>
        public List<KategorieKey> GetRecursiveChildKategorieKeys(IEnumerable<KategorieKey> kategorieKeys) =>
            Keys(@"WITH unter AS (SELECT kKategorie FROM dbo.tkategorie WHERE kOberKategorie IN @kKategorie
    UNION ALL SELECT k.kKategorie FROM dbo.tkategorie k JOIN unter u ON k.kOberKategorie = u.kKategorie)
SELECT kKategorie FROM unter", new { kKategorie = Ids(kategorieKeys) });

        public List<KategorieKey> GetAllKategorieKeys() => Keys("SELECT kKategorie FROM dbo.tkategorie");

        /// <summary>The top categories that a shop carries.</summary>
        public IEnumerable<KategorieKey> GetShopWurzelKategorien() =>
            Keys("SELECT DISTINCT k.kKategorie FROM dbo.tkategorie k JOIN dbo.tKategorieShop s ON s.kKategorie = k.kKategorie WHERE k.kOberKategorie = 0");

        /// <summary>
        /// One linked article is enough for true.
        /// </summary>
        public bool HasArtikel(KategorieKey kategorieKey) =>
            Scalar<int>("SELECT COUNT(*) FROM dbo.tkategorieartikel WHERE kKategorie = @kKategorie", new { kategorieKey.kKategorie }) > 0;

        /// <summary>
        /// Only the parent column changes, so the moved category's children keep pointing at it and
        /// the whole subtree moves along with it.
        /// </summary>
        public void SetNewParentKategorie(KategorieKey changingKategorieKey, KategorieKey newParentKategorieKey) =>
            Execute("UPDATE dbo.tkategorie SET kOberKategorie = @kOberKategorie WHERE kKategorie = @kKategorie",
                new { changingKategorieKey.kKategorie, kOberKategorie = newParentKategorieKey.kKategorie });

        /// <summary>
        /// Shared by the key queries: each int in the single result column becomes a KategorieKey.
        /// </summary>
        private List<KategorieKey> Keys(string sql, object parameters = null) =>
            Query<int>(sql, parameters).Select(k => new KategorieKey(k)).ToList();
    }
}
