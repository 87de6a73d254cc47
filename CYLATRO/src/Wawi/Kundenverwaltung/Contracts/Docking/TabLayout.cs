/*
 * Holds a read-only, ordered list of tab placements for a docking layout.
 */
using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.Docking;

public class TabLayout
{
    public TabLayout()
    {
        Items = new List<TabLayoutItem>();
    }

    public TabLayout(IEnumerable<TabLayoutItem> items)
    {
        // ToList copies the items, so later changes to the source sequence do not reach this
        // layout.
        Items = items.ToList();
    }

    public IReadOnlyList<TabLayoutItem> Items { get; private set; }
}
