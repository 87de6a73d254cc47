// Stand-in for Amazon Pay's API SDK (not served): an error the client raises.
using System;

namespace Amazon.Pay.API.Exceptions
{
    public class AmazonPayClientException : Exception
    {
        public AmazonPayClientException(string message)
            : base(message)
        {
        }
    }
}
