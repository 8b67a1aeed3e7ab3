/*
 * Lets EF Core design-time tools such as migrations build an AppStoreDbContext without the app's
 * host, pointing at a fixed local PostgreSQL database; args are ignored.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace MelnoLia.AppStore.Shared.Data;

public class AppStoreDbContextFactory : IDesignTimeDbContextFactory<AppStoreDbContext>
{
    public AppStoreDbContext CreateDbContext(string[] args)
    {
        var optionsBuilder = new DbContextOptionsBuilder<AppStoreDbContext>();
        optionsBuilder.UseNpgsql("Host=localhost;Port=5432;Database=melnolia_appstore;Username=postgres;Password=postgres");
        return new AppStoreDbContext(optionsBuilder.Options);
    }
}
