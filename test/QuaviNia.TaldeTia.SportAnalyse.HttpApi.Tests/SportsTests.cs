/*
 * Checks the sport endpoints for create, update, read, paging and delete. It also checks the
 * refusals for a missing sign-in, a missing permission, an invalid body and an unknown id.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace QuaviNia.TaldeTia.SportAnalyse;

public class SportsTests(SportAnalyseFactory factory) : IClassFixture<SportAnalyseFactory>
{
    [Fact]
    public async Task Sports_are_created_updated_selected_paged_and_deleted()
    {
        var admin = factory.Admin("Sports");
        await admin.CallAsync("POST", "admin/sports", new { name = "Tennis" });
        await admin.CrudAsync("admin/sports", new { name = "Football" }, new { name = "Basketball" });

        var app = await factory.SignIn(Guid.NewGuid()).CallAsync("GET", "app/sports/page");
        var anonymous = await factory.CreateClient().CallAsync("GET", "public/sports/page?maxResultCount=1");
        // After CrudAsync deletes its row only Tennis is left, both as the first app item and as
        // the single public count.
        Assert.Equal("Tennis", (string)app["items"][0]["name"]);
        Assert.Equal(1, (int)anonymous["totalCount"]);
    }

    [Fact]
    public async Task Sports_refuse_anonymous_unpermitted_invalid_and_unknown_requests()
    {
        await factory.CreateClient().CallAsync("GET", "app/sports/page", status: HttpStatusCode.Unauthorized);
        await factory.SignIn(Guid.NewGuid(), "SportAnalyse.Admin.Sports")
            .CallAsync("POST", "admin/sports", new { name = "Golf" }, HttpStatusCode.Forbidden);
        var admin = factory.Admin("Sports");
        await admin.CallAsync("POST", "admin/sports", new { name = "" }, HttpStatusCode.BadRequest);
        await admin.CallAsync("DELETE", $"admin/sports/{Guid.NewGuid()}", status: HttpStatusCode.NotFound);
    }
}
