/*
 * Compares and merges tab layouts by ContentId alone; container, display index and active flag
 * play no part in either operation.
 */
using System.Linq;

namespace CYLATRO.Wawi.Kundenverwaltung.Contracts.Docking;

public static class TabLayoutExtensions
{
    /// <summary>
    /// Unequal counts return false at once. Sorting both id lists then makes order irrelevant:
    /// [A,B] equals [B,A], but [A,A] differs from [A,B] because duplicates count.
    /// </summary>
    public static bool AllTabItemIdsAreEqual(this TabLayout layout1, TabLayout layout2)
    {
        if (layout1.Items.Count != layout2.Items.Count)
        {
            return false;
        }

        var ids1 = layout1.Items.Select(l => l.ContentId).OrderBy(id => id);
        var ids2 = layout2.Items.Select(l => l.ContentId).OrderBy(id => id);

        return ids1.SequenceEqual(ids2);
    }

    /// <summary>
    /// Erstellt ein neues Layout aus den Items von <paramref name="originLayout" /> und allen nicht in diesem
    /// Vorhandenen LayoutItems aus <paramref name="additionalLayout" />.
    /// </summary>
    public static TabLayout CopyNonExistentLayoutItems(this TabLayout originLayout, TabLayout additionalLayout)
    {
        var tabLayoutItems = originLayout.Items.ToList();

        foreach (var itemCandidate in additionalLayout.Items)
        {
            // Checks against originLayout rather than the growing result, so two candidates
            // sharing a new ContentId are both added.
            if (!originLayout.Items.Any(item => item.ContentId == itemCandidate.ContentId))
            {
                tabLayoutItems.Add(itemCandidate);
            }
        }

        return new TabLayout(tabLayoutItems);
    }
}
