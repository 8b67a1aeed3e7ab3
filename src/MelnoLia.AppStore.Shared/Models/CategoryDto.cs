/*
 * Immutable record carrying a category's slug, name, icon and integer order.
 */
namespace MelnoLia.AppStore.Shared.Models;

public record CategoryDto(
    string Slug,
    string Name,
    string Icon,
    int Order);
