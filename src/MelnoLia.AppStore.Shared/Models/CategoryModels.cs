/*
 * Request bodies for category admin. The update request has only nullable fields, so a caller can
 * send just some of them.
 */
using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

public class CreateCategoryRequest
{
    /// <summary>
    /// The slug may contain only lowercase letters, digits and hyphens, for example
    /// "developer-tools".
    /// </summary>
    [Required, MaxLength(64), RegularExpression(@"^[a-z0-9-]+$")]
    public string Slug { get; set; } = "";

    [Required, MaxLength(128)]
    public string Name { get; set; } = "";

    public string? Icon { get; set; }

    public int Order { get; set; }
}

public class UpdateCategoryRequest
{
    [MaxLength(128)]
    public string? Name { get; set; }

    public string? Icon { get; set; }

    public int? Order { get; set; }
}
