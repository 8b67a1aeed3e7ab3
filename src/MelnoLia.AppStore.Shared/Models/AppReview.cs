using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

/// <summary>
/// A user's rating and review of a <see cref="StoreApp"/>; one per user and app.
/// </summary>
public class AppReview
{
    /// <summary>Unique identifier.</summary>
    public Guid Id { get; set; } = Guid.NewGuid();

    /// <summary>FK to the reviewed app.</summary>
    public Guid AppId { get; set; }

    /// <summary>Navigation property to the reviewed app.</summary>
    public StoreApp App { get; set; } = null!;

    /// <summary>ID of the reviewing user.</summary>
    [Required, MaxLength(128)]
    public string ReviewerUserId { get; set; } = string.Empty;

    /// <summary>Star rating (1-5).</summary>
    public int Rating { get; set; }

    /// <summary>Review text.</summary>
    public string Body { get; set; } = string.Empty;

    /// <summary>Creation timestamp (UTC).</summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
