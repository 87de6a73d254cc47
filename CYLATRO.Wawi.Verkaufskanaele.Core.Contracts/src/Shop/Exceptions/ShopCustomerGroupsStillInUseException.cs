using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Exceptions;

/// <summary>
/// One or more customer groups that still have assigned shop customers were removed without
/// being named as the removed customer group of any replacement entry.
/// </summary>
public sealed class ShopCustomerGroupsStillInUseException : Exception
{
    public ShopCustomerGroupsStillInUseException(IReadOnlyList<KundenGruppeKey> affectedCustomerGroupIds)
        : base(BuildMessage(affectedCustomerGroupIds))
    {
        // This check runs after BuildMessage, which has already thrown on null, so it only guards
        // direct reuse.
        ArgumentNullException.ThrowIfNull(affectedCustomerGroupIds);

        AffectedCustomerGroupIds = affectedCustomerGroupIds;
    }

    /// <summary>
    /// The customer group ids that are still in use but were not replaced.
    /// </summary>
    public IReadOnlyList<KundenGruppeKey> AffectedCustomerGroupIds
    {
        get;
    }

    private static string BuildMessage(IReadOnlyList<KundenGruppeKey> affectedCustomerGroupIds)
    {
        ArgumentNullException.ThrowIfNull(affectedCustomerGroupIds);

        // Ids are formatted with the invariant culture, so the message reads the same whatever the
        // thread culture. For example, groups 3 and 7 give "3, 7".
        var idList = string.Join(", ", affectedCustomerGroupIds.Select(id => id.kKundenGruppe.ToString(CultureInfo.InvariantCulture)));

        return string.Format(
            CultureInfo.InvariantCulture,
            "The following customer group(s) still have assigned shop customers and are not named as the RemovedCustomerGroupId of any Replacements entry: {0}.",
            idList);
    }
}
