/*
 * Shared state and option enums. None sets explicit values, so each member's number is its
 * position counting from 0. Inserting or reordering members changes the numbers behind any stored
 * or serialized values.
 */
namespace MelnoLia.AppStore.Shared.Models;

public enum AppStatus
{
    Draft,
    UnderReview,
    Published,
    Rejected
}

public enum ArtifactFormat
{
    Msix,
    Apk,
    Deb,
    PortableZip,
    Pwa,
    Dmg,
    Exe,
    Msi
}

public enum ArtifactPlatform
{
    Windows,
    Android,
    Linux,
    Web,
    MacOS,
    iOS
}

public enum PublisherStatus
{
    Pending,
    Active,
    Suspended
}

public enum ReleaseChannel
{
    Alpha,
    Beta,
    ReleaseCandidate,
    Stable
}

public enum ReleaseStatus
{
    Draft,
    UnderReview,
    Approved,
    Published,
    Rejected
}

public enum UpdateMode
{
    Notify,
    DownloadOnly,
    AutoInstall
}
