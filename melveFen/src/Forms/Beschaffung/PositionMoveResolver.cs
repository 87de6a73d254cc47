/*
 * Returns the displayed-list item at a selected index and the item offset steps from it, or false
 * without reading the list when it is null or either index lies outside it.
 */
namespace melveFen.Forms.Beschaffung;

internal static class PositionMoveResolver
{
    /// <summary>
    /// Resolves the move partners using the currently displayed order (not the underlying data collection order).
    /// </summary>
    public static bool TryGetMovePartners<T>(
        IReadOnlyList<T>? displayedOrder,
        int selectedIndex,
        int offset,
        out T? selected,
        out T? neighbour)
        where T : class
    {
        // Cleared first so both outputs are null whenever false is returned.
        selected = default;
        neighbour = default;

        if (displayedOrder is null)
        {
            return false;
        }

        if (selectedIndex < 0 || selectedIndex >= displayedOrder.Count)
        {
            return false;
        }

        // Offset may be negative; selectedIndex 0 with offset -1 gives -1 and is rejected.
        var neighbourIndex = selectedIndex + offset;
        if (neighbourIndex < 0 || neighbourIndex >= displayedOrder.Count)
        {
            return false;
        }

        selected = displayedOrder[selectedIndex];
        neighbour = displayedOrder[neighbourIndex];
        return true;
    }
}
