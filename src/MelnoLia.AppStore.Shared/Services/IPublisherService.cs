/*
 * Publisher-side operations for two kinds of caller. Methods that take a userId act for a
 * signed-in user, while the Webhook and Ci methods take an API key instead, which the context
 * keeps unique per publisher. Work moves from app to release to artifact, and an artifact upload
 * names both the app and the release it belongs to. CiPublishAsync rolls that chain into one call
 * that takes a version string instead of a release id. It defaults to the stable channel and
 * publishes immediately only when asked.
 */
using MelnoLia.AppStore.Shared.Models;

namespace MelnoLia.AppStore.Shared.Services;

public interface IPublisherService
{
    Task<PublisherMeDto?> GetProfileAsync(string userId);

    Task<PublisherMeDto> RegisterAsync(string userId, RegisterPublisherRequest request);

    Task<AppDetailDto> CreateAppAsync(string userId, CreateAppRequest request);

    Task<AppDetailDto> UpdateAppAsync(string userId, Guid appId, UpdateAppRequest request);

    Task<ReleaseSummaryDto> CreateReleaseAsync(string userId, Guid appId, CreateReleaseRequest request);

    /// <summary>
    /// The file size arrives separately from the stream, so the stream itself need not report its
    /// length.
    /// </summary>
    Task<ArtifactSummaryDto> UploadArtifactAsync(
        string userId,
        Guid appId,
        Guid releaseId,
        ArtifactPlatform platform,
        ArtifactFormat format,
        Stream fileStream,
        string fileName,
        long fileSize);

    /// <summary>Upload an artifact using an API key (service-to-service). Used by CI/CD pipelines.</summary>
    Task<ArtifactSummaryDto> WebhookUploadArtifactAsync(
        string apiKey,
        Guid appId,
        Guid releaseId,
        ArtifactPlatform platform,
        ArtifactFormat format,
        Stream fileStream,
        string fileName,
        long fileSize);

    Task SubmitForReviewAsync(string userId, Guid appId);

    Task<List<AppDetailDto>> GetMyAppsAsync(string userId);

    Task<AppDetailDto> GetMyAppAsync(string userId, Guid appId);

    Task<AppDetailDto> UpdateScreenshotsAsync(string userId, Guid appId, List<string> screenshotUrls);

    Task<PublisherAnalyticsDto> GetAnalyticsAsync(string userId);

    /// <summary>
    /// Complete CI/CD publish: upload artifact, create release, optionally submit for review — all via API key.
    /// </summary>
    Task<ArtifactSummaryDto> CiPublishAsync(
        string apiKey,
        Guid appId,
        string version,
        string releaseNotes,
        ArtifactPlatform platform,
        ArtifactFormat format,
        Stream file,
        string fileName,
        long fileSize,
        bool publishImmediately = false,
        ReleaseChannel channel = ReleaseChannel.Stable);

    /// <summary>
    /// API-key counterpart of CreateReleaseAsync, for pipelines.
    /// </summary>
    Task<ReleaseSummaryDto> WebhookCreateReleaseAsync(string apiKey, Guid appId, CreateReleaseRequest request);

    Task<List<WebhookActivityDto>> GetWebhookActivityAsync(string userId, int limit = 50);
}
