namespace MelnoLia.AppStore.Shared.Models;

/// <summary>An app as shown in store and admin lists.</summary>
public record AppSummaryDto(
    Guid Id,
    string Slug,
    string Name,
    string? ShortDescription,
    string? IconUrl,
    string? CategorySlug,
    string PublisherName,
    long TotalDownloads,
    bool IsFeatured,
    AppStatus Status);
