/*
 * Turns an Amazon platform into the display text used for FBA relocations. The table is built
 * once, when the type is first used, so the resource strings are read at that moment. Later
 * lookups return those captured strings. GetResource looks up the platform's enum value and
 * otherwise uses the platform's own name.
 */
using System.Collections.Generic;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ErweiterteSuche.SerializableFilterObjects;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Plattform;
using AmazonPlattform = CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ErweiterteSuche.SerializableFilterObjects.AmazonPlattform;
using Resources = melveFen.Properties.Resources;

namespace melveFen.Models.MVCModels.Umlagerung;

internal static class FbaUmlagerungPlattformToResource
{
    /// <summary>
    /// Keys are enum values, so each platform maps to at most one string. Note that Plattform_UK
    /// uses the _GB resource and Plattform_TR the _COMTR one.
    /// </summary>
    private static readonly Dictionary<AmazonPlattform, string> PlattformToResource = new()
    {
        { AmazonPlattform.Plattform_DE, Resources.Umlagerungen_FBA_Land_DE },
        { AmazonPlattform.Plattform_US, Resources.Umlagerungen_FBA_Land_US },
        { AmazonPlattform.Plattform_UK, Resources.Umlagerungen_FBA_Land_GB },
        { AmazonPlattform.Plattform_FR, Resources.Umlagerungen_FBA_Land_FR },
        { AmazonPlattform.Plattform_CA, Resources.Umlagerungen_FBA_Land_CA },
        { AmazonPlattform.Plattform_IT, Resources.Umlagerungen_FBA_Land_IT },
        { AmazonPlattform.Plattform_ES, Resources.Umlagerungen_FBA_Land_ES },
        { AmazonPlattform.Plattform_MX, Resources.Umlagerungen_FBA_Land_MX },
        { AmazonPlattform.Plattform_AU, Resources.Umlagerungen_FBA_Land_AU },
        { AmazonPlattform.Plattform_NL, Resources.Umlagerungen_FBA_Land_NL },
        { AmazonPlattform.Plattform_TR, Resources.Umlagerungen_FBA_Land_COMTR },
        { AmazonPlattform.Plattform_SE, Resources.Umlagerungen_FBA_Land_SE },
        { AmazonPlattform.Plattform_PL, Resources.Umlagerungen_FBA_Land_PL },
        { AmazonPlattform.Plattform_BR, Resources.Umlagerungen_FBA_Land_BR },
        { AmazonPlattform.Plattform_BE, Resources.Umlagerungen_FBA_Land_BE }
    };

    public static string GetResource(IAmazonPlattform amazonPlattform)
    {
        // Any enum value not listed above, such as a platform added later, falls back to Name
        // instead of throwing.
        if (!PlattformToResource.TryGetValue(amazonPlattform.Plattform, out var resource))
        {
            return amazonPlattform.Name;
        }

        return resource;
    }
}
