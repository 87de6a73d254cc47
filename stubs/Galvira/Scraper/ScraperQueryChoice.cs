// Stand-in for the banking SDK's choice offered in a scraper query (not served by NuGet).
namespace Galvira.Scraper
{
    public sealed class ScraperQueryChoice
    {
        public string Text { get; set; }

        public string Value { get; set; }
    }
}
