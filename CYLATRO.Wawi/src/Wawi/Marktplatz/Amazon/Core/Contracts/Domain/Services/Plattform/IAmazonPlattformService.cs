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
        List<IAmazonPlattform> GetPlattforms();

        /// <summary>The marketplace of Amazon's marketplace id; a new key where no marketplace has it.</summary>
        PlattformKey GetPlattformByMarketplaceId(string marketplaceId);

        IEnumerable<IAmazonPlattform> GetPlattformsByRegion(AmazonPlattformRegion region);

        /// <summary>The name of the flag image of the marketplace's country.</summary>
        string GetCountryBitmapResourceKey(PlattformKey plattformKey);
    }
}
