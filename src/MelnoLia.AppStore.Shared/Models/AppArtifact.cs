using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

/// <summary>
/// A binary artifact (MSIX, MSI, ZIP, etc.) bundled in an <see cref="AppRelease"/>.
/// </summary>
public class AppArtifact
{
    /// <summary>Unique identifier.</summary>
    public Guid Id { get; set; } = Guid.NewGuid();

    /// <summary>FK to parent release.</summary>
    public Guid ReleaseId { get; set; }

    /// <summary>Navigation property to parent release.</summary>
    public AppRelease Release { get; set; } = null!;

    /// <summary>Target platform for this artifact.</summary>
    public ArtifactPlatform Platform { get; set; } = ArtifactPlatform.Windows;

    /// <summary>Distribution format.</summary>
    public ArtifactFormat Format { get; set; } = ArtifactFormat.Msix;

    /// <summary>Original file name (e.g. "SilverSounds-v1.4.2-x64.msix").</summary>
    [Required, MaxLength(256)]
    public string FileName { get; set; } = string.Empty;

    /// <summary>Relative path within the blob-storage root (e.g. "releases/silver-sounds/1.4.2/SilverSounds-v1.4.2-x64.msix").</summary>
    [Required, MaxLength(512)]
    public string StoragePath { get; set; } = string.Empty;

    /// <summary>Optional direct external download URL (e.g. GitHub Releases, Google Drive, OneDrive).</summary>
    [MaxLength(1024)]
    public string? ExternalDownloadUrl { get; set; }

    /// <summary>File size in bytes.</summary>
    public long FileSizeBytes { get; set; }

    /// <summary>SHA-256 hex digest for integrity verification.</summary>
    [MaxLength(64)]
    public string? Sha256 { get; set; }

    /// <summary>Total count of downloads for this specific artifact.</summary>
    public long DownloadCount { get; set; } = 0;

    /// <summary>Upload timestamp (UTC).</summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
