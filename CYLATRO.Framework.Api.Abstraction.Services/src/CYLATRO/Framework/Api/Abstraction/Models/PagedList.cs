namespace CYLATRO.Framework.Api.Abstraction.Models;

/// <summary>
/// One page of a query's items, with the count of all items.
/// </summary>
public sealed class PagedList<T>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PagedList{T}"/> class.
    /// </summary>
    public PagedList(IEnumerable<T> items, int totalItems, PagingParameter paging)
    {
        ArgumentNullException.ThrowIfNull(items);
        ArgumentNullException.ThrowIfNull(paging);
        Items = items.ToList();
        TotalItems = totalItems;
        PageNumber = paging.GetPageNumberOrDefault();
        PageSize = paging.GetPageSizeOrDefault();
    }

    /// <summary>Gets the items of the page.</summary>
    public IReadOnlyList<T> Items { get; }

    /// <summary>Gets the count of all items.</summary>
    public int TotalItems { get; }

    /// <summary>Gets the page number (1-based).</summary>
    public int PageNumber { get; }

    /// <summary>Gets the page size.</summary>
    public int PageSize { get; }

    /// <summary>Gets the count of pages.</summary>
    public int TotalPages => (TotalItems + PageSize - 1) / PageSize;

    /// <summary>Gets whether a page comes before this one.</summary>
    public bool HasPreviousPage => PageNumber > 1;

    /// <summary>Gets whether a page follows this one.</summary>
    public bool HasNextPage => PageNumber < TotalPages;
}
