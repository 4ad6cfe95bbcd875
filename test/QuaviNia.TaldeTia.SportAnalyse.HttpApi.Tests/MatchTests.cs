/*
 * Checks match paging, reading and updating, summary data upserts, multy rows, match events and a
 * user's collected matches. InsertMatchAsync inserts matches straight into the database under
 * fresh section ids, and summary and multy rows hang off them by MatchId. Admin clients hold the
 * Matches, MatchSummaryDatas or MatchEvents permissions. App clients are signed-in users with no
 * permissions, and the public client sends no headers.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using Xunit;

namespace QuaviNia.TaldeTia.SportAnalyse;

public class MatchTests(SportAnalyseFactory factory) : IClassFixture<SportAnalyseFactory>
{
    private Task<Matches> InsertMatchAsync(Guid sectionId, DateTime startTime) =>
        factory.InsertAsync(new Matches { SectionId = sectionId, HomeTeam = "Home", AwayTeam = "Away", StartTime = startTime });

    [Fact]
    public async Task Matches_are_paged_by_section_selected_with_their_datas_and_updated()
    {
        var section = Guid.NewGuid();
        var earlier = await InsertMatchAsync(section, new DateTime(2026, 5, 1));
        var match = await InsertMatchAsync(section, new DateTime(2026, 6, 1));
        await InsertMatchAsync(Guid.NewGuid(), new DateTime(2026, 7, 1));
        await factory.InsertAsync(new MatchSummaryDatas { MatchId = match.Id, PlayType = PlayType.Score, Result = "2:1" });
        await factory.InsertAsync(new MatchSummaryDataMulty { MatchId = match.Id, PlayType = PlayType.Handicap, Result = "-1" });
        var (admin, app) = (factory.Admin("Matches"), factory.SignIn(Guid.NewGuid()));
        var update = new { startTime = new DateTime(2026, 6, 2, 20, 0, 0), homeScore = 2, awayScore = 1 };

        var page = await admin.CallAsync("POST", "admin/matches/page", new { sectionId = section });
        // The update runs after the page was read, so the order asserted below still follows the
        // original start times. AssertFields checks only the three fields sent.
        HttpClientExtensions.AssertFields(update, await admin.CallAsync("PUT", $"admin/matches/{earlier.Id}", update));

        // Newest start comes first: the June match before the May one. The July match belongs to
        // another section and is filtered out.
        Assert.Equal([match.Id, earlier.Id], page["items"].AsArray().Select(x => (Guid)x["id"]));
        Assert.Equal(2, (int)(await app.CallAsync("POST", "app/matches/page", new { sectionId = section }))["totalCount"]);
        Assert.Equal(2, (int)(await factory.CreateClient().CallAsync("GET", $"public/matches/page?sectionId={section}"))["totalCount"]);
        Assert.Equal("2:1", (string)(await app.CallAsync("GET", $"app/matches/{match.Id}"))["summaryDatas"][0]["result"]);
        Assert.Equal("-1", (string)(await app.CallAsync("GET", $"app/matches/multy-datas/{match.Id}"))["multyDatas"][0]["result"]);
    }

    [Fact]
    public async Task Match_summary_datas_are_upserted_by_the_back_office()
    {
        var match = await InsertMatchAsync(Guid.NewGuid(), DateTime.Now);
        var admin = factory.Admin("MatchSummaryDatas");
        var url = $"admin/match-summary-datas/{match.Id}";

        var one = await admin.CallAsync("PUT", $"{url}/{(int)PlayType.Score}", new { result = "1:0", source = SummarySource.Collect });
        // This bulk PUT sends no source, yet the expected rows carry source 2. The Score row is
        // replaced rather than added, leaving one row per play type.
        await admin.CallAsync("PUT", url, new[] { new { playType = PlayType.Score, result = "2:0" }, new { playType = PlayType.TotalGoals, result = "2" } });

        Assert.Equal("""{"source":2,"playType":3,"result":"1:0"}""", one.ToJsonString());
        Assert.Equal("""[{"source":2,"playType":3,"result":"2:0"},{"source":2,"playType":4,"result":"2"}]""",
            (await admin.CallAsync("GET", url)).ToJsonString());
        await admin.CallAsync("GET", $"admin/match-summary-datas/{Guid.NewGuid()}", status: HttpStatusCode.NotFound);
    }

    [Fact]
    public async Task Match_summary_data_multy_is_paged_by_match()
    {
        var match = await InsertMatchAsync(Guid.NewGuid(), DateTime.Now);
        await factory.InsertAsync(new MatchSummaryDataMulty { MatchId = match.Id, Result = "1:1" });
        await factory.InsertAsync(new MatchSummaryDataMulty { MatchId = Guid.NewGuid(), Result = "0:0" });

        var page = await factory.SignIn(Guid.NewGuid()).CallAsync("POST", "app/match-summary-data-multy/page", new { matchId = match.Id });

        Assert.Equal("1:1", (string)page["items"].AsArray().Single()["result"]);
    }

    [Fact]
    public async Task Match_events_are_replaced_by_the_back_office_and_listed_by_minute()
    {
        var match = await InsertMatchAsync(Guid.NewGuid(), DateTime.Now);
        // Replacing events needs the permissions of both the Matches and the MatchEvents areas.
        var admin = factory.Admin("Matches", "MatchEvents");
        var url = $"admin/match-events/{match.Id}";
        await admin.CallAsync("PUT", url, new { events = new[] { new { minute = 1, type = "Goal", content = "Own goal" } } });
        await admin.CallAsync("PUT", url, new { events = new[] { new { minute = 80, type = "Card", content = "Red" }, new { minute = 12, type = "Goal", content = "1:0" } } });

        var events = await factory.CreateClient().CallAsync("GET", $"public/match-events?matchId={match.Id}");

        // The second PUT replaced the first, so the minute-1 goal is gone. The events come back by
        // minute, although 80 was sent before 12.
        Assert.Equal([12, 80], events.AsArray().Select(x => (int)x["minute"]));
        // An unknown match gives 404 even with an empty event list.
        await admin.CallAsync("PUT", $"admin/match-events/{Guid.NewGuid()}", new { events = Array.Empty<object>() }, HttpStatusCode.NotFound);
    }

    [Fact]
    public async Task Collected_matches_are_added_once_paged_and_deleted_for_the_current_user()
    {
        var match = await InsertMatchAsync(Guid.NewGuid(), DateTime.Now);
        var user = factory.SignIn(Guid.NewGuid());
        const string url = "app/collect-matches";

        var first = await user.CallAsync("POST", url, new { matchId = match.Id });
        var second = await user.CallAsync("POST", url, new { matchId = match.Id });
        var page = await user.CallAsync("GET", $"{url}/page");
        var otherPage = await factory.SignIn(Guid.NewGuid()).CallAsync("GET", $"{url}/page");

        // The second POST of the same match answers exactly as the first.
        Assert.Equal(first.ToJsonString(), second.ToJsonString());
        // The page lists the collected match under the match's own id.
        Assert.Equal(match.Id, (Guid)page["items"].AsArray().Single()["id"]);
        Assert.Equal(0, (int)otherPage["totalCount"]);
        await user.CallAsync("DELETE", $"{url}/matchId?matchId={match.Id}");
        // The second delete finds nothing and gives 404, as does adding a match that does not
        // exist.
        await user.CallAsync("DELETE", $"{url}/matchId?matchId={match.Id}", status: HttpStatusCode.NotFound);
        await user.CallAsync("POST", url, new { matchId = Guid.NewGuid() }, HttpStatusCode.NotFound);
    }
}
