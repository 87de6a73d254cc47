// Stand-in for the banking SDK's statement download of a scraper session (not served by NuGet).
using System;
using Galvira.Json;
using Galvira.Sepa;

namespace Galvira.Scraper
{
    public interface IScraperSessionAccountInformation
    {
        ScraperResult DownloadStatement(out SepaDocument document, JsonObject account, DateTime start);
    }
}
