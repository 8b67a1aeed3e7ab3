/*
 * Positional record summarizing a release with its artifacts, status and channel settings.
 */
namespace MelnoLia.AppStore.Shared.Models;

/// <summary>
/// Omitted trailing arguments yield a Stable, non-mandatory, unyanked release; equality compares
/// Artifacts by list reference.
/// </summary>
public record ReleaseSummaryDto(
    Guid Id,
    string Version,
    string ReleaseNotes,
    ReleaseStatus Status,
    DateTime CreatedAt,
    List<ArtifactSummaryDto> Artifacts,
    ReleaseChannel Channel = ReleaseChannel.Stable,
    int? RolloutPercentage = null,
    bool IsMandatory = false,
    bool IsYanked = false,
    string? YankReason = null,
    DateTime? ScheduledPublishAt = null);
