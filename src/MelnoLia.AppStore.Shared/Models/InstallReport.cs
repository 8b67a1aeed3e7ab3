/*
 * Holds one install report: the app (by AppId), the installed version string, the platform, and an
 * optional client identifier.
 */
using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

/// <summary>
/// Client installation telemetry, recording the app, version, and platform.
/// </summary>
public class InstallReport
{
    public Guid Id { get; set; } = Guid.NewGuid();
    
    public Guid AppId { get; set; }
    public StoreApp App { get; set; } = null!;
    
    [MaxLength(32)]
    public string Version { get; set; } = string.Empty;
    
    public ArtifactPlatform Platform { get; set; } = ArtifactPlatform.Windows;
    
    [MaxLength(128)]
    public string? ClientId { get; set; }
    
    /// <summary>
    /// Set to the UTC time at which the object is constructed, unless assigned.
    /// </summary>
    public DateTime ReportedAt { get; set; } = DateTime.UtcNow;
}
