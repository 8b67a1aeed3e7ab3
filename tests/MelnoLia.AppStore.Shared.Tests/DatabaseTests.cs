/*
 * Integration tests against the database the context factory points to. A collection fixture drops
 * and recreates the schema once before the tests run. The tests then check the seeded categories,
 * save a full app graph and delete it through its publisher, and test the unique rules. Each test
 * builds names and keys from a fresh GUID, so tests sharing the database never collide on unique
 * columns.
 */
using MelnoLia.AppStore.Shared.Data;
using MelnoLia.AppStore.Shared.Models;
using Microsoft.EntityFrameworkCore;
using Npgsql;
using Xunit;

namespace MelnoLia.AppStore.Shared.Tests;

/// <summary>Recreates the factory's database from the model once per run.</summary>
public sealed class DatabaseFixture
{
    /// <summary>
    /// Deleting first removes rows left by earlier runs, so the category check sees only what
    /// EnsureCreated seeds.
    /// </summary>
    public DatabaseFixture()
    {
        using var db = DatabaseTests.Db();
        db.Database.EnsureDeleted();
        db.Database.EnsureCreated();
    }
}

/// <summary>
/// Tests in the Database collection share one fixture instance, and xUnit does not run them in
/// parallel.
/// </summary>
[CollectionDefinition("Database")]
public class DatabaseCollection : ICollectionFixture<DatabaseFixture>;

[Collection("Database")]
public class DatabaseTests
{
    /// <summary>
    /// Each call gives a new context, so later checks read from the database rather than from
    /// entities an earlier context still tracks.
    /// </summary>
    internal static AppStoreDbContext Db() => new AppStoreDbContextFactory().CreateDbContext([]);

    static StoreApp NewApp()
    {
        var key = Guid.NewGuid().ToString("N");
        var publisher = new Publisher { UserId = "user-" + key, ApiKey = key, DisplayName = "Publisher " + key };
        return new StoreApp { Slug = "app-" + key, Name = "App", Publisher = publisher };
    }

    [Fact]
    public void Schema_HoldsTheBuiltInCategoriesInOrder()
    {
        using var db = Db();
        Assert.Equal(
            ["productivity", "communication", "security", "developer-tools", "utilities", "media", "finance", "networking"],
            db.Categories.OrderBy(c => c.Order).Select(c => c.Slug).ToList());
    }

    [Fact]
    public void Catalogue_IsSavedWithItsLinks_AndGoesWithItsPublisher()
    {
        var app = NewApp();
        app.ScreenshotUrls = ["https://cdn.example/1.png", "https://cdn.example/2.png"];
        var release = new AppRelease { App = app, Version = "1.0.0" };
        release.Artifacts.Add(new AppArtifact { FileName = "app.msix", StoragePath = "releases/app/1.0.0/app.msix" });
        // Adding the release and the dependent rows pulls in the app and its new publisher through
        // their navigation properties, so one SaveChanges inserts the whole graph.
        using (var db = Db())
        {
            db.AddRange(release, new AppReview { App = app, ReviewerUserId = "reviewer", Rating = 4, Body = "Good" },
                new UpdateCheckLog { App = app }, new InstallReport { App = app, Version = "1.0.0" }, new UpdatePolicy { App = app });
            db.SaveChanges();
        }

        using (var db = Db())
        {
            var saved = db.Apps.Include(a => a.Publisher).Include(a => a.Reviews)
                .Include(a => a.Releases).ThenInclude(r => r.Artifacts).Single(a => a.Id == app.Id);
            Assert.Equal(app.Publisher.DisplayName, saved.Publisher.DisplayName);
            Assert.Equal(app.ScreenshotUrls, saved.ScreenshotUrls);
            Assert.Equal("1.0.0", saved.Releases.Single().Version);
            Assert.Equal("app.msix", saved.Releases.Single().Artifacts.Single().FileName);
            Assert.Equal(4, saved.Reviews.Single().Rating);

            // ExecuteDelete sends a single SQL DELETE without loading or tracking entities. The
            // dependent rows checked below therefore vanish only through the database's own delete
            // rules.
            db.Publishers.Where(p => p.Id == app.PublisherId).ExecuteDelete();
            Assert.False(db.Apps.Any(a => a.Id == app.Id));
            Assert.False(db.Releases.Any(r => r.AppId == app.Id));
            Assert.False(db.Artifacts.Any(a => a.ReleaseId == release.Id));
            Assert.False(db.Reviews.Any(r => r.AppId == app.Id));
            Assert.False(db.UpdateCheckLogs.Any(u => u.AppId == app.Id));
            Assert.False(db.InstallReports.Any(i => i.AppId == app.Id));
            Assert.False(db.UpdatePolicies.Any(u => u.AppId == app.Id));
        }
    }

    [Fact]
    public void UniqueRules_RefuseASecondOfEach()
    {
        var app = NewApp();
        using (var db = Db())
        {
            db.AddRange(new AppRelease { App = app, Version = "1.0.0" }, new AppReview { App = app, ReviewerUserId = "reviewer" });
            db.SaveChanges();
        }

        // Each attempt uses its own context, so a failed entity never lingers into the next save.
        // The first three attempts reuse the stored slug, the app and version pair, and the app
        // and reviewer pair.
        AssertRefused(new StoreApp { Slug = app.Slug, Name = "Copy", PublisherId = app.PublisherId });
        AssertRefused(new AppRelease { AppId = app.Id, Version = "1.0.0" });
        AssertRefused(new AppReview { AppId = app.Id, ReviewerUserId = "reviewer" });
        AssertRefused(new Publisher { UserId = app.Publisher.UserId, ApiKey = "other", DisplayName = "Copy" });
        AssertRefused(new Publisher { UserId = "other", ApiKey = app.Publisher.ApiKey, DisplayName = "Copy" });
    }

    static void AssertRefused(object entity)
    {
        using var db = Db();
        db.Add(entity);
        // The SQL state of the inner PostgresException shows that a unique violation failed the
        // save, not some other error such as a missing foreign key.
        var error = Assert.Throws<DbUpdateException>(() => db.SaveChanges());
        Assert.Equal(PostgresErrorCodes.UniqueViolation, Assert.IsType<PostgresException>(error.InnerException).SqlState);
    }
}
