/*
 * Plain data shapes for admin screens and admin API requests: store-wide counts, update-check
 * counts per source, bulk approve or reject, system health probes, per-app update policies,
 * release rollout metrics and a full app view. The request types carry DataAnnotations checks,
 * which take effect when model validation runs on them; the DTOs carry none. Non-nullable string
 * and list properties start empty, so a new instance never exposes null for them.
 */
using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

// ---------------------------------------------------------------------------
// Analytics
// ---------------------------------------------------------------------------

public class AnalyticsDto
{
    public int TotalPublishers { get; set; }
    public int TotalApps { get; set; }
    public int PublishedApps { get; set; }
    public int PendingReviewApps { get; set; }
    public int TotalDownloads { get; set; }
    public int TotalReviews { get; set; }
    public int TotalUpdateChecks { get; set; }
}

// ---------------------------------------------------------------------------
// Admin — update checks
// ---------------------------------------------------------------------------

public class UpdateCheckSourceDto
{
    public string Source { get; set; } = "";
    public int Count { get; set; }
}

public class UpdateCheckAnalyticsDto
{
    public int TotalUpdateChecks { get; set; }
    /// <summary>
    /// Starts as an empty list, so a result with no checks serializes as an empty array rather than
    /// null.
    /// </summary>
    public List<UpdateCheckSourceDto> BySource { get; set; } = new();
}

// ---------------------------------------------------------------------------
// Admin — bulk approve
// ---------------------------------------------------------------------------

public class BulkActionRequest
{
    /// <summary>
    /// Required rejects only a null list, so an empty AppIds list passes validation and reaches the
    /// service.
    /// </summary>
    [Required]
    public List<Guid> AppIds { get; set; } = new();

    /// <summary>
    /// Required rejects the empty default, and the anchored, case-sensitive pattern then admits
    /// exactly approve or reject; "Approve" or "approve " fails.
    /// </summary>
    [Required]
    [RegularExpression(@"^(approve|reject)$")]
    public string Action { get; set; } = "";  // "approve" or "reject"

    /// <summary>
    /// Optional: null passes, and a value that is present must be at most 2048 characters.
    /// </summary>
    [MaxLength(2048)]
    public string? ReviewNotes { get; set; }
}

// ---------------------------------------------------------------------------
// Admin — system health
// ---------------------------------------------------------------------------

public class SystemHealthDto
{
    public bool DatabaseReachable { get; set; }
    public long StorageBasePathExists { get; set; }
    public long StorageBasePathWritable { get; set; }
    public long StorageUsedBytes { get; set; }
    public long StorageAvailableBytes { get; set; }
    public string VapidKeysPresent { get; set; } = "";
    public string WebhookSecretPresent { get; set; } = "";
    public DateTime CheckedAt { get; set; }
}

// ---------------------------------------------------------------------------
// Update Policies
// ---------------------------------------------------------------------------

public class UpdatePolicyDto
{
    public Guid Id { get; set; }
    public Guid AppId { get; set; }
    public string MinVersion { get; set; } = "";
    public UpdateMode UpdateMode { get; set; }
    public DateTime? ForceAfter { get; set; }
    public string PolicyMessage { get; set; } = "";
    public DateTime CreatedAt { get; set; }
}

public class CreateUpdatePolicyRequest
{
    [Required]
    public Guid AppId { get; set; }

    [MaxLength(200)]
    public string MinVersion { get; set; } = "0.0.0";

    /// <summary>
    /// Defaults to Notify, which is also the enum's zero value.
    /// </summary>
    public UpdateMode UpdateMode { get; set; } = UpdateMode.Notify;

    public DateTime? ForceAfter { get; set; }

    [MaxLength(512)]
    public string PolicyMessage { get; set; } = "";
}

// ---------------------------------------------------------------------------
// Rollout
// ---------------------------------------------------------------------------

public class RolloutMetricsDto
{
    public Guid ReleaseId { get; set; }
    public string Version { get; set; } = "";
    /// <summary>
    /// Under the rollout contract on IAdminService this runs from 0 to 100, and values under 100
    /// limit which clients receive the release.
    /// </summary>
    public int RolloutPercentage { get; set; }
    public bool IsYanked { get; set; }
    public int InstallSuccessCount { get; set; }
    public int InstallFailureCount { get; set; }
    public int InstallInProgressCount { get; set; }
    /// <summary>
    /// Nullable, so a release with no install reports can have no first or last report time.
    /// </summary>
    public DateTime? FirstInstallReport { get; set; }
    public DateTime? LastInstallReport { get; set; }
}

// ---------------------------------------------------------------------------
// Admin detail
// ---------------------------------------------------------------------------

public class AppDetailDto
{
    public Guid Id { get; set; }
    public Guid PublisherId { get; set; }
    public string PublisherName { get; set; } = "";
    public string Slug { get; set; } = "";
    public string Name { get; set; } = "";
    public string ShortDescription { get; set; } = "";
    public string FullDescription { get; set; } = "";
    /// <summary>
    /// Collection expressions start Screenshots, Tags and Releases empty.
    /// </summary>
    public List<string> Screenshots { get; set; } = [];
    public string CategorySlug { get; set; } = "";
    public string? WebsiteUrl { get; set; }
    public string? SupportUrl { get; set; }
    public string? PrivacyPolicyUrl { get; set; }
    public string? IconUrl { get; set; }
    public List<string> Tags { get; set; } = [];
    public bool Featured { get; set; }
    public AppStatus Status { get; set; }
    public string? ReviewNotes { get; set; }
    public double PublisherTrustScore { get; set; }
    public int TotalDownloads { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }
    public List<ReleaseSummaryDto> Releases { get; set; } = [];
}
