// Stand-in for the banking SDK's scraper session (not served by NuGet): a login at the account's bank.
namespace Galvira.Scraper
{
    public interface IScraperSession
    {
        IScraperContact Contact { get; }

        ScraperResult Login(Galvira.Json.JsonObject credentials);

        ScraperResult ContinueLogin(Galvira.Json.JsonObject credentials);

        void Logout();
    }
}
