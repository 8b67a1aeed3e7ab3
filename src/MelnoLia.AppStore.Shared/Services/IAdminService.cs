using MelnoLia.AppStore.Shared.Models;

namespace MelnoLia.AppStore.Shared.Services;

public interface IAdminService
{
    Task<List<AppSummaryDto>> GetPendingAppsAsync();

    /// <summary>
    /// A call that passes only page and pageSize binds to this overload, because the search
    /// overload has no defaults.
    /// </summary>
    Task<PagedResult<AppSummaryDto>> GetAllAppsAsync(int page = 1, int pageSize = 50);

    Task<AppDetailDto> GetAppDetailAsync(Guid appId);

    /// <summary>
    /// approved=false rejects. reviewNotes and adminUserId are passed through with either outcome.
    /// </summary>
    Task ApproveAppAsync(Guid appId, bool approved, string reviewNotes, string adminUserId);

    Task SetFeaturedAsync(Guid appId, bool featured);

    Task<List<PublisherProfileDto>> GetPublishersAsync();

    Task UpdatePublisherStatusAsync(Guid publisherId, PublisherStatus status);

    Task<AnalyticsDto> GetAnalyticsAsync();

    Task<AppDetailDto> AdminCreateAppAsync(CreateAppRequest request);

    Task AdminUpdateAppAsync(Guid appId, UpdateAppRequest request);

    Task AdminDeleteAppAsync(Guid appId);

    /// <summary>
    /// notes is optional here, unlike the notes argument of the approve methods.
    /// </summary>
    Task AdminSetStatusAsync(Guid appId, AppStatus status, string? notes = null);

    /// <summary>
    /// publishImmediately defaults to true, the opposite of CiPublishAsync, which defaults to
    /// false.
    /// </summary>
    Task<ReleaseSummaryDto> AdminCreateReleaseAsync(Guid appId, CreateReleaseRequest request, bool publishImmediately = true);

    Task AdminDeleteReleaseAsync(Guid releaseId);

    /// <summary>
    /// The file size is passed separately from the stream rather than read from it.
    /// </summary>
    Task<ArtifactSummaryDto> AdminUploadArtifactAsync(
        Guid appId, Guid releaseId,
        ArtifactPlatform platform, ArtifactFormat format,
        Stream stream, string fileName, long fileSize);

    /// <summary>
    /// The file is hosted elsewhere, so no stream is taken. fileSizeBytes stays 0 when the caller
    /// does not know the size.
    /// </summary>
    Task<ArtifactSummaryDto> AdminAddExternalArtifactAsync(
        Guid releaseId,
        ArtifactPlatform platform, ArtifactFormat format,
        string fileName, string externalUrl,
        long fileSizeBytes = 0);

    Task AdminDeleteArtifactAsync(Guid artifactId);

    Task<List<ReleaseSummaryDto>> GetPendingReleasesAsync();
    /// <summary>
    /// Unlike ApproveAppAsync, this acts on a single release rather than the whole app.
    /// </summary>
    Task ApproveReleaseAsync(Guid releaseId, bool approved, string notes, string adminUserId);
    Task<PublisherProfileDto> GetPublisherDetailAsync(Guid publisherId);
    Task UpdatePublisherAsync(Guid publisherId, UpdatePublisherRequest request);
    /// <summary>
    /// Returns at most limit entries, 50 by default.
    /// </summary>
    Task<List<WebhookActivityDto>> GetWebhookActivityAsync(int limit = 50);

    /// <summary>Returns all update check logs grouped by source header.</summary>
    Task<UpdateCheckAnalyticsDto> GetUpdateCheckAnalyticsAsync();

    /// <summary>Runs system health probes: DB reachable, storage path, VAPID keys, webhook secret.</summary>
    Task<SystemHealthDto> GetSystemHealthAsync();

    /// <summary>Bulk approve or reject multiple apps at once.</summary>
    Task BulkApproveAsync(BulkActionRequest request, string adminUserId);

    /// <summary>List all apps regardless of status, with optional search.</summary>
    Task<PagedResult<AppSummaryDto>> GetAllAppsAsync(int page, int pageSize, string search);

    /// <summary>Yanks a release, hiding it from update checks. Reason is logged for auditing.</summary>
    Task YankReleaseAsync(Guid releaseId, string reason, string adminUserId);

    /// <summary>Reverses a yank, making the release visible to update checks again.</summary>
    Task UnyankReleaseAsync(Guid releaseId, string adminUserId);

    /// <summary>Sets the rollout percentage on a release (0-100). Percentage &lt; 100 gates which clients receive the update.</summary>
    Task UpdateRolloutPercentageAsync(Guid releaseId, int percentage, string adminUserId);

    /// <summary>Returns update policies for the given app, ordered by creation date.</summary>
    Task<List<UpdatePolicyDto>> GetUpdatePoliciesAsync(Guid appId);

    /// <summary>Creates a new per-app update policy.</summary>
    Task<UpdatePolicyDto> CreateUpdatePolicyAsync(CreateUpdatePolicyRequest request);

    /// <summary>Deletes an update policy by id.</summary>
    Task DeleteUpdatePolicyAsync(Guid policyId);

    /// <summary>Records an install report from a client.</summary>
    Task ReportInstallAsync(string slug, InstallReportRequest request);

    /// <summary>Returns per-release rollout metrics aggregated from install reports.</summary>
    Task<List<RolloutMetricsDto>> GetRolloutMetricsAsync(Guid appId);

    /// <summary>Returns published releases that have a future VisibleAt date (scheduled but not yet visible).</summary>
    Task<List<ReleaseSummaryDto>> GetScheduledReleasesAsync();

    /// <summary>Returns releases that have been yanked.</summary>
    Task<List<ReleaseSummaryDto>> GetYankedReleasesAsync();
}
