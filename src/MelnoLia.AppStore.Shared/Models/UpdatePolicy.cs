namespace MelnoLia.AppStore.Shared.Models;

/// <summary>
/// Defines whether updates for a specific app (or all apps) are automatic, prompted, or deferred.
/// </summary>
public class UpdatePolicy
{
    public Guid Id { get; set; } = Guid.NewGuid();
    
    public Guid AppId { get; set; }
    public StoreApp App { get; set; } = null!;
    
    public ArtifactPlatform? Platform { get; set; }
    
    public UpdateMode Mode { get; set; } = UpdateMode.AutoInstall;
    
    /// <summary>
    /// The default of 6 hours gives four checks a day. Zero or negative values are not rejected
    /// here.
    /// </summary>
    public int CheckIntervalHours { get; set; } = 6;
    
    public bool WifiOnly { get; set; } = false;
}
