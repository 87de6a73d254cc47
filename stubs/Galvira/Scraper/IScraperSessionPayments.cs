// Stand-in for the banking SDK's payment initiation of a scraper session (not served by NuGet).
using Galvira.Json;
using Galvira.Sepa;

namespace Galvira.Scraper
{
    public interface IScraperSessionPayments
    {
        ScraperResult InitiatePayment(SepaDocument document);

        ScraperResult ContinuePayment(JsonObject credentials);
    }
}
