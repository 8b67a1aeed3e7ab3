/*
 * Unit tests that need no database. They check that screenshot URLs survive conversion through
 * their JSON property, that validation attributes accept and refuse sample requests, and that the
 * paging arithmetic is right.
 */
using System.ComponentModel.DataAnnotations;
using MelnoLia.AppStore.Shared.Models;
using Xunit;

namespace MelnoLia.AppStore.Shared.Tests;

public class ContractTests
{
    /// <summary>
    /// Setting validateAllProperties checks every attribute, not just Required. Passing null for
    /// the results list drops the messages, so only the pass or fail answer is kept.
    /// </summary>
    static bool IsValid(object request) =>
        Validator.TryValidateObject(request, new ValidationContext(request), null, validateAllProperties: true);

    [Fact]
    public void ScreenshotUrls_RoundTripThroughTheirJson()
    {
        var app = new StoreApp { ScreenshotUrls = ["https://cdn.example/a.png", "https://cdn.example/b.png"] };
        // Copying only ScreenshotUrlsJson into a fresh app must rebuild the same list in the same
        // order.
        Assert.Equal(app.ScreenshotUrls, new StoreApp { ScreenshotUrlsJson = app.ScreenshotUrlsJson }.ScreenshotUrls);
    }

    [Fact]
    public void Requests_AreCheckedByTheirAttributes()
    {
        // Only the listed action words pass; a phrase with a space, such as "approve all", is
        // refused.
        Assert.True(IsValid(new BulkActionRequest { Action = "approve" }));
        Assert.True(IsValid(new BulkActionRequest { Action = "reject" }));
        Assert.False(IsValid(new BulkActionRequest { Action = "approve all" }));
        Assert.True(IsValid(new CreateCategoryRequest { Slug = "audio-tools", Name = "Audio Tools" }));
        Assert.False(IsValid(new CreateCategoryRequest { Slug = "Audio Tools", Name = "Audio Tools" }));
        Assert.True(IsValid(new SubmitReviewRequest(1, null)));
        Assert.True(IsValid(new SubmitReviewRequest(5, null)));
        Assert.False(IsValid(new SubmitReviewRequest(0, null)));
        Assert.False(IsValid(new SubmitReviewRequest(6, null)));
        Assert.False(IsValid(new CreateReleaseRequest("", "notes")));
    }

    [Fact]
    public void PagedResult_RoundsPagesUp_AndKnowsItsNeighbours()
    {
        // With 21 items at 10 per page, 21/10 = 2.1 rounds up to 3 pages, so the last page holds a
        // single item.
        static PagedResult<int> Page(int page) => new([], TotalCount: 21, page, PageSize: 10);
        Assert.Equal(3, Page(1).TotalPages);
        Assert.Equal((true, false), (Page(1).HasNextPage, Page(1).HasPreviousPage));
        Assert.Equal((true, true), (Page(2).HasNextPage, Page(2).HasPreviousPage));
        Assert.Equal((false, true), (Page(3).HasNextPage, Page(3).HasPreviousPage));
    }
}
