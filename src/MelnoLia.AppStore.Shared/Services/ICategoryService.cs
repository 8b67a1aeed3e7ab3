/*
 * Lists categories and creates, updates or deletes them by slug. Update returns a nullable DTO and
 * delete returns a bool.
 */
using MelnoLia.AppStore.Shared.Models;

namespace MelnoLia.AppStore.Shared.Services;

public interface ICategoryService
{
    Task<List<CategoryDto>> GetCategoriesAsync();

    Task<CategoryDto> CreateCategoryAsync(CreateCategoryRequest request);

    Task<CategoryDto?> UpdateCategoryAsync(string slug, UpdateCategoryRequest request);

    Task<bool> DeleteCategoryAsync(string slug);
}
