/*
 * Checks the section endpoints of the back office, the signed-in app and the public API, along
 * with section configs, their multy rows, season rounds and probability statistics. Each test
 * works under fresh sport or section ids, so rows that other tests leave in the shared database
 * stay outside its filters. InsertSummaryDatasAsync writes matches and their summary results
 * straight to the database. The config test and the probability statistics are then read against
 * those known results.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using Xunit;

namespace QuaviNia.TaldeTia.SportAnalyse;

public class LeagueTests(SportAnalyseFactory factory) : IClassFixture<SportAnalyseFactory>
{
    [Fact]
    public async Task Sections_are_managed_flagged_and_paged_by_sport()
    {
        var admin = factory.Admin("Sections");
        const string url = "admin/sections";
        var (sport, region) = (Guid.NewGuid(), Guid.NewGuid());
        // The "POST" argument makes CrudAsync read the page with a POST and an empty JSON body.
        // The Serie A row ends as Premier League and is then deleted, leaving only the two
        // sections created next under this sport.
        await admin.CrudAsync(url, new { sportId = sport, regionId = region, name = "Serie A", isCollect = false, level = 1 },
            new { sportId = sport, regionId = region, name = "Premier League", isCollect = true, level = 2 }, "POST");
        var first = (await admin.CallAsync("POST", url, new { sportId = sport, regionId = region, name = "La Liga" }))["id"];
        var second = (await admin.CallAsync("POST", url, new { sportId = sport, regionId = region, name = "Bundesliga" }))["id"];
        // Same region but another sport, so the sportId filters below must leave this row out.
        await admin.CallAsync("POST", url, new { sportId = Guid.NewGuid(), regionId = region, name = "NBA" });

        // The count is the number of sections the call changed, here both ids read from the create
        // responses.
        Assert.Equal(2, (int)(await admin.CallAsync("PUT", $"{url}/is-collect", new { ids = new[] { first, second }, isCollect = true }))["count"]);
        Assert.Equal(1, (int)(await admin.CallAsync("PUT", $"{url}/level", new { ids = new[] { second }, level = 3 }))["count"]);
        // The app client signs in with no permissions, and the public client sends no sign-in
        // headers at all.
        var app = await factory.SignIn(Guid.NewGuid()).CallAsync("GET", $"app/sections/page?sportId={sport}");
        var anonymous = await factory.CreateClient().CallAsync("GET", $"public/sections/page?sportId={sport}");

        // La Liga was created without a level and keeps 0, while Bundesliga got 3 from the level
        // call.
        Assert.Equal(["Bundesliga:true:3", "La Liga:true:0"], app["items"].AsArray().Select(x => $"{x["name"]}:{x["isCollect"]}:{x["level"]}"));
        Assert.Equal(2, (int)anonymous["totalCount"]);
    }

    [Fact]
    public async Task Section_configs_are_managed_listed_and_tested_against_the_sections_matches()
    {
        var admin = factory.Admin("SectionConfigs");
        const string url = "admin/section-configs";
        var section = await InsertSummaryDatasAsync();
        await admin.CrudAsync(url, new { sectionId = section, playType = PlayType.Score, result = "1:0" },
            new { sectionId = section, playType = PlayType.Handicap, result = "-1" }, "POST");
        await admin.CallAsync("POST", url, new { sectionId = section, playType = PlayType.WinDrawLose, result = "3" });
        await admin.CallAsync("POST", url, new { sectionId = section, playType = PlayType.TotalGoals, result = "3" });

        var test = await admin.CallAsync("POST", $"{url}/test", new { sectionId = section });
        var list = await admin.CallAsync("GET", $"{url}/section-id/{section}");
        var anonymous = await factory.CreateClient().CallAsync("GET", $"public/section-configs/page?sectionId={section}");

        // The results of InsertSummaryDatasAsync are 3, 1, 3 and 2. The win-draw-lose config "3"
        // hits two of the three win-draw-lose results, and the total-goals config "3" hits none of
        // the one total-goals result. The other section's match is not counted.
        Assert.Equal(["1:2/3", "4:0/1"], test.AsArray().Select(x => $"{x["playType"]}:{x["hits"]}/{x["total"]}"));
        Assert.Equal(2, list.AsArray().Count);
        Assert.Equal(2, (int)anonymous["totalCount"]);
    }

    [Fact]
    public async Task Section_config_multy_rows_are_managed_and_listed_by_section()
    {
        var admin = factory.Admin("SectionConfigMulty");
        const string url = "admin/section-config-multy";
        var (section, company) = (Guid.NewGuid(), Guid.NewGuid());
        await admin.CallAsync("POST", url, new { sectionId = section, companyId = company, playType = PlayType.Score });
        var id = (await admin.CallAsync("GET", $"{url}/section-id/{section}")).AsArray().Single()["id"];
        await admin.CallAsync("PUT", $"{url}/{id}", new { sectionId = section, companyId = company, playType = PlayType.HalfFull });

        // The PUT changed the play type from Score to HalfFull, and the response carries it as the
        // number 5.
        Assert.Equal(5, (int)(await admin.CallAsync("GET", $"{url}/{id}"))["playType"]);
        Assert.Equal(1, (int)(await admin.CallAsync("POST", $"{url}/page", new { sectionId = section }))["totalCount"]);
        await admin.CallAsync("DELETE", $"{url}/{id}");
        await admin.CallAsync("GET", $"{url}/{id}", status: HttpStatusCode.NotFound);
    }

    [Fact]
    public async Task Section_season_rounds_are_created_updated_selected_paged_and_deleted() =>
        await factory.Admin("SectionSeasonRounds").CrudAsync("admin/section-season-rounds",
            new { sectionId = Guid.NewGuid(), season = "2024/2025", round = 1 }, new { sectionId = Guid.NewGuid(), season = "2025/2026", round = 38 }, "POST");

    [Fact]
    public async Task Probability_statistics_count_each_result_of_a_sections_play_types()
    {
        var section = await InsertSummaryDatasAsync();
        var app = factory.SignIn(Guid.NewGuid());

        var all = await app.CallAsync("GET", $"app/section-probability-statistics/page?sectionId={section}");
        var totalGoals = await app.CallAsync("GET", $"app/section-probability-statistics/page?sectionId={section}&playType=4");

        // Result 3 appears in two of the section's three win-draw-lose rows and 1 in one of them.
        // Total-goals result 2 appears in one of one. The other section's result 3 stays out of
        // every total.
        Assert.Equal(["3:2/3", "1:1/3", "2:1/1"], all["items"].AsArray().Select(x => $"{x["result"]}:{x["count"]}/{x["total"]}"));
        // The probability is count over total, 2 / 3 for result 3, compared to six decimal places.
        Assert.Equal(2.0 / 3, (double)all["items"][0]["probability"], 6);
        Assert.Equal(1.0, (double)totalGoals["items"].AsArray().Single()["probability"]);
    }

    // Matches of a new section with win-draw-lose results 3, 1, 3 and a total-goals result 2, and a match of another
    // section with win-draw-lose result 3.
    private async Task<Guid> InsertSummaryDatasAsync()
    {
        var section = Guid.NewGuid();
        foreach (var (sectionId, playType, result) in new[]
                 {
                     (section, PlayType.WinDrawLose, "3"), (section, PlayType.WinDrawLose, "1"), (section, PlayType.WinDrawLose, "3"),
                     (section, PlayType.TotalGoals, "2"), (Guid.NewGuid(), PlayType.WinDrawLose, "3")
                 })
        {
            // Each tuple gets its own match, so every match carries exactly one summary row.
            var match = await factory.InsertAsync(new Matches { SectionId = sectionId, HomeTeam = "Home", AwayTeam = "Away", StartTime = DateTime.Now });
            await factory.InsertAsync(new MatchSummaryDatas { MatchId = match.Id, PlayType = playType, Result = result, Source = SummarySource.Collect });
        }

        return section;
    }
}
