using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json;

namespace MelnoLia.AppStore.Shared.Models;

/// <summary>
/// An application listing in the MelnoLia App Store.
/// Represents a deployable software product with releases and artifacts.
/// </summary>
public class StoreApp
{
    /// <summary>Unique identifier.</summary>
    public Guid Id { get; set; } = Guid.NewGuid();

    /// <summary>URL-safe unique slug (e.g. "silver-sounds").</summary>
    [Required, MaxLength(128)]
    public string Slug { get; set; } = string.Empty;

    /// <summary>Display name (e.g. "SilverSounds").</summary>
    [Required, MaxLength(128)]
    public string Name { get; set; } = string.Empty;

    /// <summary>FK to the publisher / developer account.</summary>
    public Guid PublisherId { get; set; }

    /// <summary>Navigation property to publisher.</summary>
    public Publisher Publisher { get; set; } = null!;

    /// <summary>One-line description shown in lists and cards.</summary>
    [MaxLength(256)]
    public string? ShortDescription { get; set; }

    /// <summary>Full markdown/rich-text description shown on detail page.</summary>
    public string? LongDescription { get; set; }

    /// <summary>URL to the app icon image.</summary>
    [MaxLength(512)]
    public string? IconUrl { get; set; }

    /// <summary>JSON serialized list of screenshot URLs.</summary>
    public string ScreenshotUrlsJson { get; set; } = "[]";

    /// <summary>Deserialized list of screenshot URLs.</summary>
    [NotMapped]
    public List<string> ScreenshotUrls
    {
        // Deserializes on every read and returns a fresh list, so calling Add or Remove on the
        // result leaves ScreenshotUrlsJson unchanged; assign a whole list back through the setter
        // instead. Stored JSON of "null" yields an empty list, but malformed JSON throws
        // JsonException here.
        get => JsonSerializer.Deserialize<List<string>>(ScreenshotUrlsJson) ?? new List<string>();
        // Replaces the stored JSON wholesale, e.g. ["a.png","b.png"] becomes the text
        // ["a.png","b.png"]. Assigning null stores "null", which the getter reads back as an empty
        // list.
        set => ScreenshotUrlsJson = JsonSerializer.Serialize(value);
    }

    /// <summary>Comma-separated tags.</summary>
    [MaxLength(512)]
    public string? Tags { get; set; }

    /// <summary>FK to AppCategory slug.</summary>
    [MaxLength(64)]
    public string? CategorySlug { get; set; }

    /// <summary>Current lifecycle status.</summary>
    public AppStatus Status { get; set; } = AppStatus.Draft;

    /// <summary>Review notes; filled by reviewer on rejection.</summary>
    public string? ReviewNotes { get; set; }

    /// <summary>Whether this app is featured/promoted on the store.</summary>
    public bool IsFeatured { get; set; }

    /// <summary>Whether to automatically send email/webhook notifications on publish.</summary>
    public bool AutoNotifyOnPublish { get; set; } = true;

    /// <summary>Total lifetime download count across all releases/platforms.</summary>
    public long TotalDownloads { get; set; } = 0;

    /// <summary>Creation timestamp (UTC).</summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    /// <summary>Last-updated timestamp (UTC).</summary>
    public DateTime UpdatedAt { get; set; } = DateTime.UtcNow;

    /// <summary>All releases/versions for this app.</summary>
    public ICollection<AppRelease> Releases { get; set; } = new List<AppRelease>();

    /// <summary>All reviews and testimonials for this app.</summary>
    public ICollection<AppReview> Reviews { get; set; } = new List<AppReview>();
}
