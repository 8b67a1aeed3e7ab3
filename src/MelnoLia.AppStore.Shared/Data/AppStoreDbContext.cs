/*
 * Maps the app store's entities to the database through EF Core and sets their keys, relationships
 * and seed rows. Each set property calls Set<T>(), so it holds no state of its own and returns the
 * context's set for that type. OnModelCreating adds unique indexes and ties children to their
 * parents with cascade delete. Deleting a publisher deletes its apps, and deleting an app deletes
 * its releases, reviews, update-check logs, update policies and install reports; deleting a
 * release deletes its artifacts. Eight categories are seeded as built-in data.
 */
using Microsoft.EntityFrameworkCore;
using MelnoLia.AppStore.Shared.Models;

namespace MelnoLia.AppStore.Shared.Data;

public class AppStoreDbContext : DbContext
{
    /// <summary>
    /// Provider and connection come from the caller, either dependency injection or the design-time
    /// factory below.
    /// </summary>
    public AppStoreDbContext(DbContextOptions<AppStoreDbContext> options) : base(options) { }

    public DbSet<Publisher> Publishers => Set<Publisher>();
    public DbSet<StoreApp> Apps => Set<StoreApp>();
    public DbSet<AppRelease> Releases => Set<AppRelease>();
    public DbSet<AppArtifact> Artifacts => Set<AppArtifact>();
    public DbSet<AppCategory> Categories => Set<AppCategory>();
    public DbSet<AppReview> Reviews => Set<AppReview>();
    public DbSet<UpdateCheckLog> UpdateCheckLogs => Set<UpdateCheckLog>();
    public DbSet<PushSubscription> PushSubscriptions => Set<PushSubscription>();
    public DbSet<WebhookActivityLog> WebhookActivityLogs => Set<WebhookActivityLog>();
    public DbSet<AuditLogEntry> AuditLogs => Set<AuditLogEntry>();
    public DbSet<UpdatePolicy> UpdatePolicies => Set<UpdatePolicy>();
    public DbSet<InstallReport> InstallReports => Set<InstallReport>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);

        modelBuilder.Entity<Publisher>(e =>
        {
            // Allows one publisher row per user id, so registering the same user twice fails at
            // save with a unique violation instead of creating a duplicate.
            e.HasIndex(p => p.UserId).IsUnique();
            // Unique, so a lookup by API key finds at most one publisher.
            e.HasIndex(p => p.ApiKey).IsUnique();
        });

        modelBuilder.Entity<StoreApp>(e =>
        {
            // Slug is unique across the whole store, not per publisher.
            e.HasIndex(a => a.Slug).IsUnique();
            e.HasOne(a => a.Publisher)
                .WithMany(p => p.Apps)
                .HasForeignKey(a => a.PublisherId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        modelBuilder.Entity<AppRelease>(e =>
        {
            // Composite index: one app cannot have two releases with the same version string, but
            // two different apps can both have "1.0.0".
            e.HasIndex(r => new { r.AppId, r.Version }).IsUnique();
            e.HasOne(r => r.App)
                .WithMany(a => a.Releases)
                .HasForeignKey(r => r.AppId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        modelBuilder.Entity<AppArtifact>(e =>
        {
            e.HasOne(a => a.Release)
                .WithMany(r => r.Artifacts)
                .HasForeignKey(a => a.ReleaseId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        modelBuilder.Entity<AppReview>(e =>
        {
            // Allows one review per user per app; a second insert for the same pair fails at save.
            e.HasIndex(r => new { r.AppId, r.ReviewerUserId }).IsUnique();
            e.HasOne(r => r.App)
                .WithMany(a => a.Reviews)
                .HasForeignKey(r => r.AppId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        modelBuilder.Entity<UpdateCheckLog>(e =>
        {
            // WithMany() without a navigation means StoreApp has no collection of these logs, yet
            // deleting the app still deletes them.
            e.HasOne(u => u.App)
                .WithMany()
                .HasForeignKey(u => u.AppId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        modelBuilder.Entity<UpdatePolicy>(e =>
        {
            e.HasOne(u => u.App)
                .WithMany()
                .HasForeignKey(u => u.AppId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        modelBuilder.Entity<InstallReport>(e =>
        {
            e.HasOne(i => i.App)
                .WithMany()
                .HasForeignKey(i => i.AppId)
                .OnDelete(DeleteBehavior.Cascade);
        });

        // Built-in categories
        modelBuilder.Entity<AppCategory>().HasData(
            new AppCategory { Slug = "productivity", Name = "Productivity", Icon = "work", Order = 10 },
            new AppCategory { Slug = "communication", Name = "Communication", Icon = "chat", Order = 20 },
            new AppCategory { Slug = "security", Name = "Security & Privacy", Icon = "security", Order = 30 },
            new AppCategory { Slug = "developer-tools", Name = "Developer Tools", Icon = "code", Order = 40 },
            new AppCategory { Slug = "utilities", Name = "Utilities", Icon = "build", Order = 50 },
            new AppCategory { Slug = "media", Name = "Media & Entertainment", Icon = "play_circle", Order = 60 },
            new AppCategory { Slug = "finance", Name = "Finance", Icon = "account_balance", Order = 70 },
            new AppCategory { Slug = "networking", Name = "Networking", Icon = "router", Order = 80 }
        );
    }
}
