using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.ContactManagement.Core.Contracts.Hersteller
{
    /// <summary>
    /// The manufacturers, in their order.
    /// </summary>
    public interface IHerstellerContainer : IEnumerable<IHersteller>
    {
        /// <summary>How the manufacturers are ordered.</summary>
        HerstellerSortMode HerstellerSortMode { get; }

        void AddHersteller(IHersteller hersteller);

        /// <summary>Puts the manufacturer at the position (its sort number).</summary>
        void MoveHerstellerToNewPosition(HerstellerKey herstellerKey, int position);
    }
}
