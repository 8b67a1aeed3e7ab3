using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

/// <summary>
/// Audit log tracking all administration, writing, and changes performed in the system.
/// </summary>
public class AuditLogEntry
{
    public Guid Id { get; set; } = Guid.NewGuid();
    
    [Required, MaxLength(64)]
    public string Action { get; set; } = string.Empty;
    
    [Required, MaxLength(64)]
    public string EntityType { get; set; } = string.Empty;
    
    public Guid EntityId { get; set; }
    
    [MaxLength(128)]
    public string? AdminUserId { get; set; }
    
    public string? Details { get; set; }
    
    /// <summary>
    /// Set in UTC when the object is constructed, not when it is saved; assign it explicitly if
    /// those moments differ.
    /// </summary>
    public DateTime Timestamp { get; set; } = DateTime.UtcNow;
}
