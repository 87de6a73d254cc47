using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.Ebay.ChangeTracking
{
    /// <summary>The change groups as a whole: "update the complete listing" records all of them.</summary>
    public static class ChangeGroupService
    {
        /// <summary>Every change group.</summary>
        public static IReadOnlyCollection<ChangeGroup> All { get; } = Enum.GetValues(typeof(ChangeGroup)).Cast<ChangeGroup>().ToList();
    }
}
