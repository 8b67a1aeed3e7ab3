namespace MelnoLia.AppStore.Shared.Models;

public record AppDetailDto(
    Guid Id,
    string Slug,
    string Name,
    string ShortDescription,
    string LongDescription,
    string? IconUrl,
    List<string> ScreenshotUrls,
    string? Tags,
    string CategorySlug,
    long TotalDownloads,
    bool IsFeatured,
    string PublisherName,
    Guid PublisherId,
    double AverageRating,
    int ReviewCount,
    List<ReleaseSummaryDto> Releases,
    string? ReviewNotes = null,
    AppStatus Status = AppStatus.Draft);
