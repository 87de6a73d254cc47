// Stand-in for the banking SDK's scraper contact (not served by NuGet): an account access service found for an account.
namespace Galvira.Scraper
{
    public interface IScraperContact
    {
        ScraperCapabilities Capabilities { get; }

        string ScraperName { get; }

        string ProductName { get; }

        IScraperSession CreateSession();
    }
}
