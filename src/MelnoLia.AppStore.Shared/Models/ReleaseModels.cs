/*
 * Request for a new release; only Version is validated, as required and at most 32 characters, and
 * the later fields have defaults.
 */
using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

public record CreateReleaseRequest(
    [property: Required, MaxLength(32)] string Version,
    string ReleaseNotes,
    ReleaseChannel Channel = ReleaseChannel.Stable,
    bool IsMandatory = false,
    string? MinimumRequiredVersion = null,
    int? RolloutPercentage = null,
    DateTime? ScheduledPublishAt = null);
