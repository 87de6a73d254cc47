using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Plattform
{
    /// <summary>
    /// The Amazon marketplaces known to the program.
    /// </summary>
    public interface IAmazonPlattformService
    {
        IEnumerable<IAmazonPlattform> GetPlattforms();

        IEnumerable<IAmazonPlattform> GetPlattformsByRegion(AmazonPlattformRegion region);

        /// <summary>The name of the flag image of the marketplace's country.</summary>
        string GetCountryBitmapResourceKey(PlattformKey plattformKey);
    }
}
