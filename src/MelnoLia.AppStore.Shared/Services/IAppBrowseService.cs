/*
 * Read-side queries for the storefront and client updaters; all of them apart from browsing and
 * publisher listing are keyed by app slug. GetDownloadUrlAsync yields only a string, while
 * GetDownloadInfoAsync yields either an external URL to redirect to or a local file to serve.
 */
using MelnoLia.AppStore.Shared.Models;

namespace MelnoLia.AppStore.Shared.Services;

public interface IAppBrowseService
{
    Task<PagedResult<AppSummaryDto>> BrowseAsync(BrowseAppsRequest request);

    Task<PagedResult<AppSummaryDto>> GetByPublisherAsync(Guid publisherId, int page = 1, int pageSize = 24);

    Task<AppDetailDto?> GetDetailAsync(string slug);

    Task<List<ReleaseSummaryDto>> GetReleasesAsync(string slug);

    Task<UpdateCheckResponseDto?> CheckUpdateAsync(string slug, string platform, string version);

    /// <summary>
    /// Adds an optional channel and client id to the three-argument form.
    /// </summary>
    Task<UpdateCheckResponseDto?> CheckUpdateAsync(string slug, string platform, string version, string? channel, string? clientId);

    Task<UpdateCheckV2ResponseDto?> CheckUpdateV2Async(string slug, string platform, string version, string? channel, string? clientId);

    Task<string?> GetDownloadUrlAsync(string slug, string platform);

    /// <summary>Returns the resolved download target for the given slug + platform, or null if not found.</summary>
    Task<ArtifactDownloadInfo?> GetDownloadInfoAsync(string slug, string platform);

    Task<List<ReviewDto>> GetReviewsAsync(string slug);
}
