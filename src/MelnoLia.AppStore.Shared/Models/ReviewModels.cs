/*
 * A review submission with a rating from 1 to 5, and an app approval decision.
 */
using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

public record SubmitReviewRequest(
    [property: Range(1, 5)] int Rating,
    string? Body);

public record ApproveAppRequest(
    bool Approved,
    string? ReviewNotes);
