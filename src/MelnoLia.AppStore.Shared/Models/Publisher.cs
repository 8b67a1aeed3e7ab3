using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

/// <summary>
/// A publisher / developer account that owns <see cref="StoreApp"/> listings.
/// </summary>
public class Publisher
{
    /// <summary>Unique identifier.</summary>
    public Guid Id { get; set; } = Guid.NewGuid();

    /// <summary>ID of the user account behind this publisher (unique).</summary>
    [Required, MaxLength(128)]
    public string UserId { get; set; } = string.Empty;

    /// <summary>Display name shown on app listings.</summary>
    [Required, MaxLength(128)]
    public string DisplayName { get; set; } = string.Empty;

    /// <summary>Publisher website.</summary>
    [MaxLength(256)]
    public string? WebsiteUrl { get; set; }

    /// <summary>API key for service-to-service (CI/CD, webhook) calls (unique).</summary>
    [Required, MaxLength(128)]
    public string ApiKey { get; set; } = string.Empty;

    /// <summary>Current account status.</summary>
    public PublisherStatus Status { get; set; } = PublisherStatus.Pending;

    /// <summary>Creation timestamp (UTC).</summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    /// <summary>When <see cref="Status"/> last changed (UTC).</summary>
    public DateTime? StatusChangedAt { get; set; }

    /// <summary>All apps owned by this publisher.</summary>
    public ICollection<StoreApp> Apps { get; set; } = new List<StoreApp>();
}
