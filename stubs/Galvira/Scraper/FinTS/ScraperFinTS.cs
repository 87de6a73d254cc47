// Stand-in for the banking SDK's FinTS scraper (not served by NuGet): registers the scraper that reaches banks over FinTS.
namespace Galvira.Scraper.FinTS
{
    public static class ScraperFinTS
    {
        public static string ProductRegisterNo { get; set; }

        public static void Register()
        {
            ScraperService.Register("FinTS");
        }
    }
}
