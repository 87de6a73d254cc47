// Stand-in for LumenWorks' CSV reader (not served by NuGet): a record that cannot be read.
using System;

namespace LumenWorks.Framework.IO.Csv
{
    public class MalformedCsvException : Exception
    {
        public MalformedCsvException(string message)
            : base(message)
        {
        }
    }
}
