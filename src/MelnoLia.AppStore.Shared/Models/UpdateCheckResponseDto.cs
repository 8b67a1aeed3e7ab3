/*
 * Immutable update-check result with five required values; IsMandatory, MinimumRequiredVersion,
 * Channel and FileSizeBytes fall back to defaults when omitted.
 */
namespace MelnoLia.AppStore.Shared.Models;

public record UpdateCheckResponseDto(
    bool HasUpdate,
    string? LatestVersion,
    string? DownloadUrl,
    string? Sha256,
    string? ReleaseNotes,
    bool IsMandatory = false,
    string? MinimumRequiredVersion = null,
    string Channel = "Stable",
    long? FileSizeBytes = null);
