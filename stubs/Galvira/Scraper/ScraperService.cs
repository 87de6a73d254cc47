// Stand-in for the banking SDK's scraper registry (not served by NuGet): which account access services (scrapers) are
// registered; the banks' services themselves cannot be reached here.
using System.Collections.Generic;

namespace Galvira.Scraper
{
    public static class ScraperService
    {
        private static readonly List<string> Registered = new List<string>();

        /// <summary>Registers the test scraper, which answers without a bank.</summary>
        public static void RegisterDummyScraper()
        {
            Register("Dummy");
        }

        /// <summary>Registers the scrapers the SDK brings along.</summary>
        public static void RegisterBuiltInScrapers()
        {
            Register("BuiltIn");
        }

        /// <summary>
        /// The scraper that serves the account; none here, as no bank's service can be reached from this build.
        /// </summary>
        public static IScraperContact CreateContact(Galvira.Json.JsonObject account)
        {
            return null;
        }

        internal static void Register(string name)
        {
            if (!Registered.Contains(name))
            {
                Registered.Add(name);
            }
        }
    }
}
