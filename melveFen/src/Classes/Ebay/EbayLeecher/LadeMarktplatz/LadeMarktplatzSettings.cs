/*
 * Holds, per eBay site id, a flag for whether that site is to be loaded. It round-trips the map
 * through a string of "id,bool" pairs joined by semicolons: the string constructor parses what
 * ToString writes. GetSiteInformation treats any site missing from the map as one to load.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace melveFen.Classes.Ebay.EbayLeecher.LadeMarktplatz
{
    public class LadeMarktplatzSettings
    {
        private const char OuterSeparator = ';';
        private const char InnerSeparator = ',';

        public struct SiteInformation
        {
            public readonly bool LoadEbaySites;

            public SiteInformation(bool loadEbaySites)
            {
                LoadEbaySites = loadEbaySites;
            }
        }

        private readonly Dictionary<int, SiteInformation> MappingSiteToLoadSite = new Dictionary<int, SiteInformation>();

        public LadeMarktplatzSettings() { }

        /// <summary>
        /// Example: "77,True;3,False" maps site 77 to load and site 3 to skip. A repeated id
        /// overwrites the earlier entry, and int.Parse or bool.Parse throw on a malformed pair.
        /// </summary>
        public LadeMarktplatzSettings(string str)
        {
            if(string.IsNullOrEmpty(str))
                return;

            var parts = str.Split(OuterSeparator);
            foreach (var part in parts)
            {
                var items = part.Split(InnerSeparator);
                MappingSiteToLoadSite[int.Parse(items[0])] = new SiteInformation(bool.Parse(items[1]));
            }
        }

        public IEnumerable<int> SiteIds => MappingSiteToLoadSite.Keys;

        /// <summary>
        /// Unlike SiteIds, this yields only sites whose flag is true, and never sites absent from
        /// the map.
        /// </summary>
        public IEnumerable<int> SiteIDsEnumerable => MappingSiteToLoadSite.Where(kvp => kvp.Value.LoadEbaySites).Select(kvp => kvp.Key);

        public void SetSiteInformation(int siteId, bool createEbayCategories)
        {
            MappingSiteToLoadSite[siteId] = new SiteInformation(createEbayCategories);
        }

        public SiteInformation GetSiteInformation(int siteId)
        {
            if(MappingSiteToLoadSite.TryGetValue(siteId, out var info))
                return info;

            return new SiteInformation(true);
        }

        /// <summary>
        /// Booleans are written as True or False, which bool.Parse reads back.
        /// </summary>
        public override string ToString()
        {
            return string.Join(OuterSeparator.ToString(CultureInfo.InvariantCulture), 
                MappingSiteToLoadSite.Select(kvp => $"{kvp.Key}{InnerSeparator}{kvp.Value.LoadEbaySites}"));
        }
    }
}
