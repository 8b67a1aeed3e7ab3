/*
 * Immutable positional records that carry review, publisher and download-count data; they hold no
 * logic, and as records they compare by value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace MelnoLia.AppStore.Shared.Models;

public record ReviewDto(
    Guid Id,
    string ReviewerUserId,
    int Rating,
    string Body,
    DateTime CreatedAt);

public record PublisherProfileDto(
    Guid Id,
    string DisplayName,
    string WebsiteUrl,
    PublisherStatus Status,
    int AppCount,
    DateTime? StatusChangedAt = null);

/// <summary>
/// Unlike PublisherProfileDto, carries UserId, ApiKey and CreatedAt instead of AppCount;
/// StatusChangedAt stays null when not passed.
/// </summary>
public record PublisherMeDto(
    Guid Id,
    string UserId,
    string DisplayName,
    string WebsiteUrl,
    PublisherStatus Status,
    string ApiKey,
    DateTime CreatedAt,
    DateTime? StatusChangedAt = null);

public record AppDownloadStatDto(
    string AppName, string Slug, long TotalDownloads
);
