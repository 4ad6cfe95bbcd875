/*
 * EF Core context with one DbSet per table; the app services query and write through these sets,
 * and its options, including the SQLite connection, come from the registration in the application
 * module. At startup the host calls EnsureCreated, which builds a schema from this model only when
 * the database does not yet exist and otherwise leaves it unchanged.
 */
using Microsoft.EntityFrameworkCore;

namespace QuaviNia.TaldeTia.SportAnalyse;

public class SportAnalyseDbContext(DbContextOptions<SportAnalyseDbContext> options) : DbContext(options)
{
    public DbSet<Sports> Sports { get; set; }

    public DbSet<Regions> Regions { get; set; }

    public DbSet<Companies> Companies { get; set; }

    public DbSet<SourceSites> SourceSites { get; set; }

    public DbSet<SourceSiteCompanies> SourceSiteCompanies { get; set; }

    public DbSet<Sections> Sections { get; set; }

    public DbSet<SectionConfigs> SectionConfigs { get; set; }

    public DbSet<SectionConfigMulty> SectionConfigMulty { get; set; }

    public DbSet<SectionSeasonRounds> SectionSeasonRounds { get; set; }

    public DbSet<Matches> Matches { get; set; }

    public DbSet<MatchEvents> MatchEvents { get; set; }

    public DbSet<MatchSummaryDatas> MatchSummaryDatas { get; set; }

    public DbSet<MatchSummaryDataMulty> MatchSummaryDataMulty { get; set; }

    public DbSet<CollectMatches> CollectMatches { get; set; }

    public DbSet<VipCardGroups> VipCardGroups { get; set; }

    public DbSet<VipCards> VipCards { get; set; }

    public DbSet<UserVipCards> UserVipCards { get; set; }

    public DbSet<Orders> Orders { get; set; }
}
