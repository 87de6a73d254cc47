// Stand-in for the banking SDK's scraper (XS2A) licence registration (not served by NuGet): keeps the token the program
// sets.
namespace Galvira.Scraper
{
    public static class ScraperLicense
    {
        public static string LicenseToken { get; private set; }

        public static void SetLicenseToken(string token)
        {
            LicenseToken = token;
        }
    }
}
