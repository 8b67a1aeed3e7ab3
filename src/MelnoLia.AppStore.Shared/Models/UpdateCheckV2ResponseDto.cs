/*
 * Repeats the first update-check record's fields and defaults, adding RecommendedMode (default
 * Notify), CheckIntervalHours (default six) and WifiOnly (default false).
 */
namespace MelnoLia.AppStore.Shared.Models;

public record UpdateCheckV2ResponseDto(
    bool HasUpdate,
    string? LatestVersion,
    string? DownloadUrl,
    string? Sha256,
    string? ReleaseNotes,
    bool IsMandatory = false,
    string? MinimumRequiredVersion = null,
    string Channel = "Stable",
    long? FileSizeBytes = null,
    UpdateMode RecommendedMode = UpdateMode.Notify,
    int CheckIntervalHours = 6,
    bool WifiOnly = false);
