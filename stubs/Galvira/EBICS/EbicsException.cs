// Stand-in for the banking SDK's EBICS error (not served by NuGet).
using System;

namespace Galvira.EBICS
{
    public class EbicsException : Exception
    {
        public EbicsException(string message)
            : base(message)
        {
        }

        public EbicsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
