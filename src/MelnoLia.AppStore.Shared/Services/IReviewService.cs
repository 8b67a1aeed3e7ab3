/*
 * Submits a user's review of an app found by slug; the context allows one review per user per app.
 */
using MelnoLia.AppStore.Shared.Models;

namespace MelnoLia.AppStore.Shared.Services;

public interface IReviewService
{
    Task<ReviewDto> SubmitReviewAsync(string slug, string userId, SubmitReviewRequest request);
}
