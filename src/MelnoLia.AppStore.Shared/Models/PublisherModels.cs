/*
 * Records for publisher download totals and one page of a larger list, with page flags derived
 * from the counts.
 */
namespace MelnoLia.AppStore.Shared.Models;

public record PublisherAnalyticsDto(
    int TotalApps,
    long TotalDownloads,
    List<AppDownloadStatDto> AppStats);

public record PagedResult<T>(
    List<T> Items,
    int TotalCount,
    int Page,
    int PageSize)
{
    /// <summary>
    /// Rounds a partial last page up: 45 items at 20 per page give 3 pages, with Page counted from
    /// 1.
    /// </summary>
    public int TotalPages => (int)Math.Ceiling(TotalCount / (double)PageSize);
    public bool HasNextPage => Page < TotalPages;
    public bool HasPreviousPage => Page > 1;
}
