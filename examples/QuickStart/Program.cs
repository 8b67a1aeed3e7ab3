/*
 * Command-line example that saves one app listing to the store database and prints every stored
 * listing. It exits with 2 when given too few arguments, 1 when PostgreSQL refuses the save, and 0
 * otherwise.
 */
using MelnoLia.AppStore.Shared.Data;
using MelnoLia.AppStore.Shared.Models;
using Microsoft.EntityFrameworkCore;
using Npgsql;

// Adds an app listing with one release, then lists the catalogue.
if (args.Length < 3)
{
    Console.Error.WriteLine("usage: QuickStart <slug> <name> <version> [screenshot-url ...]");
    return 2;
}

using var db = new AppStoreDbContextFactory().CreateDbContext(args);
db.Database.EnsureCreated();

const string ExampleUserId = "quickstart-example";
// The fixed user id lets repeated runs reuse the stored publisher instead of adding a second one
// with the same UserId.
var publisher = db.Publishers.SingleOrDefault(p => p.UserId == ExampleUserId)
    ?? new Publisher { UserId = ExampleUserId, DisplayName = "QuickStart Example", ApiKey = Guid.NewGuid().ToString("N") };

// Arguments after the version become screenshot URLs, so with exactly three arguments the list is
// empty.
var app = new StoreApp { Slug = args[0], Name = args[1], CategorySlug = "utilities", Publisher = publisher, ScreenshotUrls = args[3..].ToList() };
app.Releases.Add(new AppRelease { Version = args[2] });
db.Apps.Add(app);
// Reusing a slug, as a second run with the same arguments does, makes PostgreSQL raise an error
// that arrives wrapped in DbUpdateException.
try
{
    db.SaveChanges();
}
catch (DbUpdateException e) when (e.InnerException is PostgresException refusal)
{
    Console.Error.WriteLine($"Refused: {refusal.MessageText}");
    return 1;
}

foreach (var listed in db.Apps.AsNoTracking().Include(a => a.Publisher).Include(a => a.Releases).OrderBy(a => a.Slug))
{
    Console.WriteLine($"{listed.Slug}  {listed.Name}  publisher: {listed.Publisher.DisplayName}  category: {listed.CategorySlug}");
    Console.WriteLine($"  versions: {string.Join(", ", listed.Releases.Select(r => r.Version))}");
    Console.WriteLine($"  screenshots: {string.Join(", ", listed.ScreenshotUrls)}");
}
return 0;
