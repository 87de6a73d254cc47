using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.EbayGeneral
{
    /// <summary>
    /// The criteria that the eBay lists share: the marketplace and the eBay account (none chosen: all), each chosen from
    /// the marketplaces and names of the eBay accounts.
    /// </summary>
    public abstract class EbayFilterBase : FilterBase
    {
        /// <summary>The marketplaces of the eBay accounts (ebay_sites.TopLevelDomain), to choose from.</summary>
        public List<string> EbayMarktplaetze { get; }

        /// <summary>The names of the eBay accounts, to choose from.</summary>
        public List<string> EbayUsers { get; }

        protected EbayFilterBase()
        {
            EbayMarktplaetze = Namen("SELECT DISTINCT ebay_sites.TopLevelDomain FROM dbo.ebay_user JOIN dbo.ebay_sites ON ebay_sites.SiteId = ebay_user.SiteId ORDER BY ebay_sites.TopLevelDomain");
            EbayUsers = Namen("SELECT ebay_user.Name FROM dbo.ebay_user ORDER BY ebay_user.Name");
        }

        private static List<string> Namen(string sql)
        {
            return (DB.getDataRows(sql)?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
                .Select(row => row[0] as string).Where(name => !string.IsNullOrEmpty(name)).ToList();
        }

        private object _ebayMarktplatz;

        public object EbayMarktplatzForBinding
        {
            get => _ebayMarktplatz;
            set => SetField(ref _ebayMarktplatz, value);
        }

        private object _ebayUser;

        public object EbayUserForBinding
        {
            get => _ebayUser;
            set => SetField(ref _ebayUser, value);
        }
    }
}
