// Stand-in for LumenWorks' CSV reader (not served by NuGet): which field values are trimmed.
using System;

namespace LumenWorks.Framework.IO.Csv
{
    [Flags]
    public enum ValueTrimmingOptions
    {
        None = 0,
        UnquotedOnly = 1,
        QuotedOnly = 2,
        All = UnquotedOnly | QuotedOnly
    }
}
