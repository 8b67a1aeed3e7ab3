using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

/// <summary>
/// Category for store apps.
/// </summary>
public class AppCategory
{
    /// <summary>URL-safe unique slug (e.g. "audio-tools").</summary>
    [Key, MaxLength(64)]
    public string Slug { get; set; } = string.Empty;

    /// <summary>Display name (e.g. "Audio Tools").</summary>
    [Required, MaxLength(128)]
    public string Name { get; set; } = string.Empty;

    /// <summary>CSS icon class name (e.g. "bi-music-note-list" for Bootstrap Icons).</summary>
    [MaxLength(64)]
    public string? Icon { get; set; }

    /// <summary>Display order in sidebar/nav.</summary>
    public int Order { get; set; }
}
