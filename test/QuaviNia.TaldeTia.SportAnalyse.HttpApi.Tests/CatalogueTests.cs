/*
 * Checks the back-office catalogue endpoints against one in-process host. All tests of this class
 * share that host's database through the fixture. Rows come from InsertAsync or from the API, and
 * each admin client holds only the permissions of the area it names.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace QuaviNia.TaldeTia.SportAnalyse;

public class CatalogueTests(SportAnalyseFactory factory) : IClassFixture<SportAnalyseFactory>
{
    [Fact]
    public async Task Regions_page_lists_the_collected_regions_by_name()
    {
        await factory.InsertAsync(new Regions { Name = "Europe" });
        await factory.InsertAsync(new Regions { Name = "Asia" });

        var page = await factory.Admin("Regions").CallAsync("GET", "admin/regions/page");

        // Europe is inserted first, yet Asia must come first, so the page is expected in name
        // order. Matching the whole list also needs no other region to exist in this database.
        Assert.Equal(["Asia", "Europe"], page["items"].AsArray().Select(x => (string)x["name"]));
    }

    [Fact]
    public async Task Companies_are_created_updated_selected_paged_and_deleted() =>
        await factory.Admin("Companies").CrudAsync("admin/companies", new { name = "Bet365" }, new { name = "William Hill" });

    [Fact]
    public async Task Source_sites_are_created_updated_selected_paged_and_deleted() =>
        await factory.Admin("SourceSites").CrudAsync("admin/source-sites",
            new { name = "Odds", url = "https://odds.example" }, new { name = "Scores", url = "https://scores.example" });

    [Fact]
    public async Task Source_site_companies_are_managed_and_paged_by_source_site()
    {
        var admin = factory.Admin("SourceSiteCompanies");
        const string url = "admin/source-site-companies";
        var (site, other, company) = (Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid());
        await admin.CrudAsync(url, new { sourceSiteId = site, companyId = company, name = "A" },
            new { sourceSiteId = other, companyId = company, name = "B" });
        await admin.CallAsync("POST", url, new { sourceSiteId = site, companyId = company, name = "C" });
        await admin.CallAsync("POST", url, new { sourceSiteId = other, companyId = company, name = "D" });

        // CrudAsync moved A to other before deleting it, so only C remains under site. D must be
        // filtered out for Single to pass.
        var page = await admin.CallAsync("GET", $"{url}/page?sourceSiteId={site}");

        Assert.Equal("C", (string)page["items"].AsArray().Single()["name"]);
    }
}
