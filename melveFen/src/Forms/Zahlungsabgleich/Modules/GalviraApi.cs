/*
 * Sets up the Galvira EBICS, FinTS and scraper libraries once per process and locates a bank-list
 * file stored beside the assembly, caching both in static fields. Register sets the license tokens
 * and the product registration number, then registers the scrapers. GetFinBanksFile searches
 * lazily and keeps the first file it loads.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Galvira.EBICS;
using Galvira.FinTS;
using Galvira.FinTS.Banks;
using Galvira.Scraper;
using Galvira.Scraper.FinTS;

namespace melveFen.Forms.Zahlungsabgleich.Modules;

public static class GalviraApi
{
    private const string FinTSProductRegistrationCode = "<FINTS_PRODUCT_REGISTRATION_CODE>";
    private static FinBanksFile FinBanksFile;
    private static bool _isRegistered;

    public static void Register()
    {
        // The flag makes repeat calls return at once, such as the one made by each module base
        // type's static constructor.
        if (_isRegistered)
        {
            return;
        }

        EbicsLicense.SetLicenseToken("<EBICS_LICENSE_TOKEN>");
        FinLicense.SetLicenseToken("<FINTS_LICENSE_TOKEN>");

        FinDialog.ProductRegisterNo = FinTSProductRegistrationCode;

        ScraperLicense.SetLicenseToken("<SCRAPER_LICENSE_TOKEN>");

        // Scraper registration failures are only traced, not rethrown, so the flag below is still
        // set and later calls do not retry.
        try
        {
            ScraperService.RegisterDummyScraper();

            ScraperService.RegisterBuiltInScrapers();

            ScraperFinTS.Register();

            ScraperFinTS.ProductRegisterNo = FinTSProductRegistrationCode;
        }
        catch (Exception ex)
        {
            Trace.WriteLine(ex.Message);
        }

        _isRegistered = true;
    }

    public static FinBanksFile GetFinBanksFile(string searchPattern = "FinBanks.dat")
    {
        if (FinBanksFile != null)
        {
            return FinBanksFile;
        }

        // Searches every subdirectory of the assembly's folder, and only the first match is
        // loaded. With no match, null is returned and the search runs again on the next call.
        var file = Directory
            .GetFiles(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), searchPattern, SearchOption.AllDirectories)
            .FirstOrDefault();

        if (!string.IsNullOrWhiteSpace(file) && File.Exists(file))
        {
            FinBanksFile = new FinBanksFile();
            FinBanksFile.Load(file);
        }

        return FinBanksFile;
    }
}
