/*
 * Files an uploaded artifact by app slug, version and platform, and builds a download URL for a
 * stored artifact.
 */
using MelnoLia.AppStore.Shared.Models;

namespace MelnoLia.AppStore.Shared.Services;

public interface IArtifactStorageService
{
    /// <returns>(localFilePath, sha256Hex)</returns>
    Task<(string FilePath, string Sha256)> StoreArtifactAsync(
        string appSlug,
        string version,
        ArtifactPlatform platform,
        Stream fileStream,
        string fileName);

    string GetDownloadUrl(AppArtifact artifact);
}
