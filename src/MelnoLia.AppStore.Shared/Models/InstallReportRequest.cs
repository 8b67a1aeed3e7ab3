using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

/// <summary>What a client sends to record an <see cref="InstallReport"/>.</summary>
public record InstallReportRequest(
    [property: Required, MaxLength(32)] string Version,
    ArtifactPlatform Platform,
    [property: MaxLength(128)] string? ClientId);
