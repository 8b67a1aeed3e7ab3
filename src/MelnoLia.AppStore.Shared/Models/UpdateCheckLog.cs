/*
 * Records one client update check: which app and platform asked, the version it reported as
 * installed, whether an update was available, and the client's channel and identifier.
 */
namespace MelnoLia.AppStore.Shared.Models;

/// <summary>
/// Telemetry log for client app update checks (when client ping/checks for version).
/// </summary>
public class UpdateCheckLog
{
    public Guid Id { get; set; } = Guid.NewGuid();
    
    public Guid AppId { get; set; }
    public StoreApp App { get; set; } = null!;
    
    public ArtifactPlatform Platform { get; set; } = ArtifactPlatform.Windows;
    
    /// <summary>
    /// Nullable, so a check that reports no installed version is still recorded.
    /// </summary>
    [System.ComponentModel.DataAnnotations.MaxLength(32)]
    public string? InstalledVersion { get; set; }
    
    public bool UpdateAvailable { get; set; }
    
    [System.ComponentModel.DataAnnotations.MaxLength(16)]
    public string? ClientChannel { get; set; }
    
    [System.ComponentModel.DataAnnotations.MaxLength(128)]
    public string? ClientId { get; set; }
    
    public DateTime CheckedAt { get; set; } = DateTime.UtcNow;
}
