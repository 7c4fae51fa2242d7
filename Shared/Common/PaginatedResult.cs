namespace Shared.Common;

/// <summary>
/// One page of a query: its items, the page actually returned and the page count.
/// </summary>
public class PaginatedResult<T>
{
    public List<T> Items { get; set; } = [];

    public int CurrentPage { get; set; }

    public int TotalPages { get; set; }

    public int PageSize { get; set; }

    public int TotalItems { get; set; }
}
