/*
 * Immutable positional records with value equality, carrying admin request bodies and webhook and
 * update-check report rows.
 */
using System.Text.Json.Serialization;

namespace MelnoLia.AppStore.Shared.Models;

#region Admin DTOs

public record ApproveReleaseRequest(
    bool Approved,
    string? Notes);

public record UpdatePublisherRequest(
    string? DisplayName,
    string? WebsiteUrl);

public record WebhookActivityDto(
    Guid Id,
    string AppName,
    string Version,
    string Action,
    bool Success,
    string? Error,
    DateTime Timestamp);

/// <summary>
/// One count per app, identified by both name and slug.
/// </summary>
public record UpdateCheckByAppDto(
    string AppName,
    string Slug,
    int CheckCount);

/// <summary>
/// One count per platform string.
/// </summary>
public record UpdateCheckByPlatformDto(
    string Platform,
    int CheckCount);

#endregion
