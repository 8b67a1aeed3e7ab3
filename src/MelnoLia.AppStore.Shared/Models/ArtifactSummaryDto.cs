/*
 * Immutable record describing one downloadable file's platform, format, size, SHA-256 string and
 * download count.
 */
using System;

namespace MelnoLia.AppStore.Shared.Models;

public record ArtifactSummaryDto(
    Guid Id,
    ArtifactPlatform Platform,
    ArtifactFormat Format,
    string FileName,
    long FileSizeBytes,
    string Sha256,
    long DownloadCount);
