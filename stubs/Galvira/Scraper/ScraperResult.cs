// Stand-in for the banking SDK's scraper result (not served by NuGet): the outcome of a step at the bank, with the
// query or TAN challenge that the bank asks for.
using System.Collections.Generic;

namespace Galvira.Scraper
{
    public sealed class ScraperResult
    {
        public ScraperResultCode Code { get; set; }

        public bool IsSuccess => Code == ScraperResultCode.Success;

        public string DisplayText { get; set; }

        public string DiagnosticTrace { get; set; }

        public ScraperResultChallengeType ChallengeType { get; set; }

        public byte[] ChallengeData { get; set; }

        public string QueryHeading { get; set; }

        public string QueryPrompt { get; set; }

        public string QueryFieldName { get; set; }

        public IList<ScraperQueryChoice> QueryChoices { get; set; }
    }
}
