// Stand-in for the banking SDK's scraper result codes (not served by NuGet).
namespace Galvira.Scraper
{
    public enum ScraperResultCode
    {
        Success,
        QueryResponseRequired,
        ChallengeResponseRequired,
        AuthenticationFailed
    }
}
