// Stand-in for Mollie.Api's exception (not served): a request that Mollie answered with an error.
using System;

namespace Mollie.Api.Client
{
    public class MollieApiException : Exception
    {
        public MollieApiException(MollieErrorMessage details)
            : base($"{details.Title}: {details.Detail}")
        {
            Details = details;
        }

        public MollieErrorMessage Details { get; }
    }
}
