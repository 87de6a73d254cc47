using System;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Editors.Core.Contracts.EigeneFelder
{
    /// <summary>
    /// One custom field of an article or category with its value, one of the four kinds set.
    /// </summary>
    public interface IEigenesFeld
    {
        string Gruppe { get; }

        EigenesFeldKey EigenesFeldKey { get; }

        string StringValue { get; set; }

        int? IntegerValue { get; set; }

        decimal? DecimalValue { get; set; }

        DateTime? DateTimeValue { get; set; }
    }
}
