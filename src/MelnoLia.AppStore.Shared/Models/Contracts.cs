/*
 * Defines immutable request records for browsing the catalog, registering a publisher, and
 * creating or updating an app. Validation limits are attached through data-annotation attributes.
 */
namespace MelnoLia.AppStore.Shared.Models;

/// <summary>
/// Every filter is nullable. Omitted trailing arguments give page 1, a page size of 24, Featured
/// sorting, and no minimum rating or channel.
/// </summary>
public record BrowseAppsRequest(
	string? Search,
	string? CategorySlug,
	string? Tag,
	string? Platform,
	bool? FeaturedOnly,
	int Page = 1,
	int PageSize = 24,
	double? MinRating = null,
	AppSortBy SortBy = AppSortBy.Featured,
	ReleaseChannel? MinChannel = null
);

/// <summary>
/// The property: target puts Required and MaxLength on the generated properties rather than on the
/// constructor parameters, so validators that inspect properties see them.
/// </summary>
public record RegisterPublisherRequest(
	[property: System.ComponentModel.DataAnnotations.Required]
	[property: System.ComponentModel.DataAnnotations.MaxLength(128)]
	string DisplayName,
	[property: System.ComponentModel.DataAnnotations.MaxLength(256)]
	string? WebsiteUrl,
	[property: System.ComponentModel.DataAnnotations.MaxLength(512)]
	string? WebhookUrl = null,
	[property: System.ComponentModel.DataAnnotations.MaxLength(256)]
	string? Email = null
);

/// <summary>
/// Name and Slug are required and capped at 128 characters. LongDescription and Tags have no length
/// limit here.
/// </summary>
public record CreateAppRequest(
	[property: System.ComponentModel.DataAnnotations.Required]
	[property: System.ComponentModel.DataAnnotations.MaxLength(128)]
	string Name,
	[property: System.ComponentModel.DataAnnotations.Required]
	[property: System.ComponentModel.DataAnnotations.MaxLength(128)]
	string Slug,
	[property: System.ComponentModel.DataAnnotations.MaxLength(256)]
	string? ShortDescription,
	string? LongDescription,
	[property: System.ComponentModel.DataAnnotations.MaxLength(512)]
	string? IconUrl,
	string? Tags,
	string? CategorySlug
);

/// <summary>
/// Unlike CreateAppRequest, no field is required and there is no Slug member, so an update cannot
/// carry a slug.
/// </summary>
public record UpdateAppRequest(
	[property: System.ComponentModel.DataAnnotations.MaxLength(128)]
	string? Name,
	[property: System.ComponentModel.DataAnnotations.MaxLength(256)]
	string? ShortDescription,
	string? LongDescription,
	[property: System.ComponentModel.DataAnnotations.MaxLength(512)]
	string? IconUrl,
	string? Tags,
	string? CategorySlug
);
