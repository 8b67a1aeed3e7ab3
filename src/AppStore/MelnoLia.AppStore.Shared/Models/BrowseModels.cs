using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

public class BrowseAppsRequest
{
    [Range(1, int.MaxValue)]
    public int Page { get; set; } = 1;

    [Range(1, 100)]
    public int PageSize { get; set; } = 24;

    [MaxLength(200)]
    public string? Search { get; set; }

    [MaxLength(64)]
    public string? Category { get; set; }

    public ArtifactPlatform? Platform { get; set; }

    public AppSortBy SortBy { get; set; } = AppSortBy.Featured;
}

public enum AppSortBy
{
    Featured,
    Newest,
    TopRated,
    MostDownloaded
}

public class PagedResult<T>
{
    public List<T> Items { get; set; } = [];
    public int Page { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }
    public int TotalPages { get; set; }
}
