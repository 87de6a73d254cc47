// Stand-in for the banking SDK's scraper capabilities (not served by NuGet).
using System;

namespace Galvira.Scraper
{
    [Flags]
    public enum ScraperCapabilities
    {
        None = 0,
        DocumentDownload = 1,
        SepaPayments = 2
    }
}
