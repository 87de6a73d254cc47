using CYLATRO.Shared.Patterns.Maybe;

namespace CYLATRO.Framework.Api.Abstraction.Models;

/// <summary>
/// The page of a paged query; absent or non-positive values fall back to page 1 and 100 items.
/// </summary>
public sealed class PagingParameter
{
    /// <summary>The page number used when none is given.</summary>
    public const int DefaultPageNumber = 1;

    /// <summary>The page size used when none is given.</summary>
    public const int DefaultPageSize = 100;

    /// <summary>
    /// Initializes a new instance of the <see cref="PagingParameter"/> class.
    /// </summary>
    public PagingParameter(May<int> pageNumber, May<int> pageSize)
    {
        PageNumber = pageNumber;
        PageSize = pageSize;
    }

    /// <summary>Gets the requested page number (1-based).</summary>
    public May<int> PageNumber { get; }

    /// <summary>Gets the requested page size.</summary>
    public May<int> PageSize { get; }

    /// <summary>Returns the page number, or the default.</summary>
    public int GetPageNumberOrDefault()
        => PageNumber.HasValue && PageNumber.Value > 0 ? PageNumber.Value : DefaultPageNumber;

    /// <summary>Returns the page size, or the default.</summary>
    public int GetPageSizeOrDefault()
        => PageSize.HasValue && PageSize.Value > 0 ? PageSize.Value : DefaultPageSize;

    /// <summary>Returns the number of items before the page: (page - 1) * size.</summary>
    public int GetOffset()
        => (GetPageNumberOrDefault() - 1) * GetPageSizeOrDefault();
}
