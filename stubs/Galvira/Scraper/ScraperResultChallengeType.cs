// Stand-in for the banking SDK's kinds of TAN challenge (not served by NuGet).
namespace Galvira.Scraper
{
    public enum ScraperResultChallengeType
    {
        None,
        ChallengeResponse,
        PhotoTan,
        AppTan,
        Decoupled
    }
}
