using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

public record CreateCategoryRequest(
    [property: Required, MaxLength(64)] string Slug,
    [property: Required, MaxLength(128)] string Name,
    [property: MaxLength(64)] string? Icon,
    int Order = 0);

public record UpdateCategoryRequest(
    [property: MaxLength(128)] string? Name,
    [property: MaxLength(64)] string? Icon,
    int? Order);
