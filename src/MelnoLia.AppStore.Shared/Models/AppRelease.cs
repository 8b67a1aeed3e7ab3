using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

/// <summary>
/// A specific version/release of an <see cref="StoreApp"/>.
/// </summary>
public class AppRelease
{
    /// <summary>Unique identifier.</summary>
    public Guid Id { get; set; } = Guid.NewGuid();

    /// <summary>Optional scheduled publish datetime.</summary>
    public DateTime? ScheduledPublishAt { get; set; }

    /// <summary>FK to the parent StoreApp.</summary>
    public Guid AppId { get; set; }

    /// <summary>Navigation property to parent app.</summary>
    public StoreApp App { get; set; } = null!;

    /// <summary>Semantic version string (e.g. "1.4.2").</summary>
    [Required, MaxLength(32)]
    public string Version { get; set; } = string.Empty;

    /// <summary>Release notes / changelog (Markdown supported).</summary>
    public string? ReleaseNotes { get; set; }

    /// <summary>Distribution channel.</summary>
    public ReleaseChannel Channel { get; set; } = ReleaseChannel.Stable;

    /// <summary>Current lifecycle status.</summary>
    public ReleaseStatus Status { get; set; } = ReleaseStatus.Draft;

    /// <summary>Reviewer admin ID.</summary>
    [MaxLength(128)]
    public string? ReviewedByUserId { get; set; }

    /// <summary>Percentage of users to roll out to (0-100). Null means full release.</summary>
    public int? RolloutPercentage { get; set; }

    /// <summary>Whether this is a mandatory update that must be installed.</summary>
    public bool IsMandatory { get; set; }

    /// <summary>Minimum required previous version for safe upgrade.</summary>
    [MaxLength(32)]
    public string? MinimumRequiredVersion { get; set; }

    /// <summary>Whether this release has been yanked from downloads.</summary>
    public bool IsYanked { get; set; }

    /// <summary>Reason why this release was yanked.</summary>
    [MaxLength(512)]
    public string? YankReason { get; set; }

    /// <summary>Creation timestamp (UTC).</summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    /// <summary>Last-updated timestamp (UTC).</summary>
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;

    /// <summary>MSIX artifacts, screenshots, or other downloads bundled in this release.</summary>
    public ICollection<AppArtifact> Artifacts { get; set; } = new List<AppArtifact>();
}
