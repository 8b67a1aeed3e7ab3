/*
 * Records one webhook action: the publisher, the app and an optional release it concerns, whether
 * it succeeded, any error message, and the caller's IP address and user agent.
 */
using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

/// <summary>
/// Audit and activity log for external GitHub/GitLab Webhook events.
/// </summary>
public class WebhookActivityLog
{
    public Guid Id { get; set; } = Guid.NewGuid();
    
    [Required, MaxLength(64)]
    public string Action { get; set; } = string.Empty;
    
    public Guid PublisherId { get; set; }
    public Guid AppId { get; set; }
    /// <summary>
    /// Null when no release is linked to the action.
    /// </summary>
    public Guid? ReleaseId { get; set; }
    
    public bool Success { get; set; }
    public string? ErrorMessage { get; set; }
    
    [MaxLength(64)]
    public string? IpAddress { get; set; }
    
    [MaxLength(256)]
    public string? UserAgent { get; set; }
    
    public DateTime Timestamp { get; set; } = DateTime.UtcNow;
}
