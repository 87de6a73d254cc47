/*
 * Decides whether this point-of-sale shop may sync by comparing the licence count from the
 * resolved ILicenseService with the number of unblocked subshops. CheckLicense gets the count
 * first, then ranks the subshop rows read through the connection. Only this shop's position in
 * that ranking decides the result.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.Sync.Core.Logging;

#nullable enable
namespace melveFen.Classes.Sync
{
    public class LicenseService
    {
        private readonly int _shopId;
        private readonly IDbConnection _connection;
        private readonly PosLogger _logger;

        public LicenseService(int shopId, IDbConnection connection, PosLogger logger)
        {
            _shopId = shopId;
            _connection = connection;
            _logger = logger.CreateProxy();
            _logger.Modul = typeof(LicenseService);
        }

        /// <summary>
        /// Returns false only when the count is positive, smaller than the number of subshops, and
        /// this shop ranks beyond it. On success, message stays empty. A count of 0 skips the check
        /// and returns true. A shop missing from the list also passes, because FindIndex gives -1
        /// and -1 + 1 never exceeds the count.
        /// </summary>
        public bool CheckLicense(out string message)
        {
            var numberOfLicenses = GetNumberOfLicensesAndTrackUsage();
            message = string.Empty;
            _logger.Debug($"Number of licenses: {numberOfLicenses}");
            // Unblocked subshops sorted by descending subshop id, so the licences go to the newest
            // subshops and the oldest are the first to lose sync when licences run short.
            var shops = _connection.Query<Shop>(
                @"SELECT 
	tShopSubshop.kShopSubshop,
	tShopSubshop.kShop
FROM dbo.tShopSubshop
JOIN dbo.tShop ON tShopSubshop.kShop = tShop.kShop
WHERE tShopSubshop.nGesperrt = 0;").OrderByDescending(item => item.SubShopId).ToList();
            _logger.Debug($"Number of shops: {shops.Count}");
            if (shops.Count > numberOfLicenses && numberOfLicenses > 0)
            {
                var shopIndex = shops.FindIndex(item => item.ShopId == _shopId);
                // The index is zero-based. With 3 licences and subshop ids 9, 7, 5, 3, 1, a shop
                // at index 3 gives 4 > 3 and is refused, while indexes 0 to 2 pass.
                if (shopIndex + 1 > numberOfLicenses)
                {
                    message = $"Ihre Lizenzanzahl ({numberOfLicenses}) reicht nicht aus für den Abgleich mit dieser Kasse.";
                    _logger.Warning(message);
                    return false;
                }
            }

            return true;
        }
        
        /// <summary>
        /// An invalid response gives 0. A valid one gives LicenseCount when that is positive and 1
        /// otherwise, so a valid licence always covers at least one subshop.
        /// </summary>
        private static int GetNumberOfLicensesAndTrackUsage()
        {
            var response = ObjectExtensions.DefaultDependencyResolver
                .GetInstance<ILicenseService>()
                .Request(new PosKassensystemRequest());

            if (response.IsValid)
            {
                if (response.LicenseCount > 0)
                {
                    return response.LicenseCount;
                }

                return 1;
            }

            return 0;
        }

        private class Shop
        {
            [Column("kShopSubshop")]
            public int SubShopId { get; set; }

            [Column("kShop")] 
            public int ShopId { get; set; }
        }
    }
}
