namespace MelnoLia.AppStore.Shared.Services;

/// <summary>Download resolution result — either redirect to an external URL or serve a local file.</summary>
public class ArtifactDownloadInfo
{
    /// <summary>Non-null when the artifact is hosted externally; client should redirect.</summary>
    public string? ExternalUrl { get; set; }

    /// <summary>Physical file path on this server; controller should PhysicalFile(…) this.</summary>
    public string? LocalPath { get; set; }

    /// <summary>Suggested file name for the downloaded file.</summary>
    public string FileName { get; set; } = string.Empty;
}
