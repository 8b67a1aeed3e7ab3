using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

/// <summary>
/// A browser Web Push subscription, notified through the server's VAPID keys.
/// </summary>
public class PushSubscription
{
    /// <summary>Unique identifier.</summary>
    public Guid Id { get; set; } = Guid.NewGuid();

    /// <summary>Push service endpoint URL.</summary>
    [Required, MaxLength(1024)]
    public string Endpoint { get; set; } = string.Empty;

    /// <summary>Client public key (base64url) for payload encryption.</summary>
    [Required, MaxLength(256)]
    public string P256dh { get; set; } = string.Empty;

    /// <summary>Client authentication secret (base64url).</summary>
    [Required, MaxLength(128)]
    public string Auth { get; set; } = string.Empty;

    /// <summary>Subscription timestamp (UTC).</summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
