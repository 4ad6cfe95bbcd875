/*
 * Checks VIP card groups and cards, a user's orders and the current user's VIP expiry. Cards and
 * user cards are either inserted straight into the database or created through the back office.
 * App clients of separate users show that orders and expiries are kept per user.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using Xunit;

namespace QuaviNia.TaldeTia.SportAnalyse;

public class VipCardOrderUserTests(SportAnalyseFactory factory) : IClassFixture<SportAnalyseFactory>
{
    [Fact]
    public async Task Vip_card_groups_page_lists_the_groups()
    {
        await factory.InsertAsync(new VipCardGroups { Name = "Monthly" });

        var page = await factory.Admin("VipCardGroups").CallAsync("GET", "admin/vip-card-groups/page");

        // Single needs this to be the only group in the database the fixture shares.
        Assert.Equal("Monthly", (string)page["items"].AsArray().Single()["name"]);
    }

    [Fact]
    public async Task Vip_cards_are_created_paged_and_listed_by_channel()
    {
        var admin = factory.Admin("VipCards");
        var (channel, group) = (Guid.NewGuid(), Guid.NewGuid());
        var card = new { groupId = group, channelId = channel, name = "Month", price = 30.5m, days = 30 };
        var created = await admin.CallAsync("POST", "admin/vip-cards", card);
        await admin.CallAsync("POST", "admin/vip-cards", new { groupId = group, channelId = Guid.NewGuid(), name = "Year", price = 300m, days = 365 });

        var page = await admin.CallAsync("GET", "admin/vip-cards/page");
        var app = await factory.SignIn(Guid.NewGuid()).CallAsync("GET", $"app/vip-cards/list?channelId={channel}");
        var anonymous = await factory.CreateClient().CallAsync("GET", $"public/vip-cards/list?channelId={channel}");

        HttpClientExtensions.AssertFields(card, created);
        Assert.Contains(page["items"].AsArray(), x => x.ToJsonString() == created.ToJsonString());
        // The app and public lists by channel return exactly the created card, unchanged, while
        // the Year card sits under another channel.
        Assert.Equal(created.ToJsonString(), app.AsArray().Single().ToJsonString());
        Assert.Equal(created.ToJsonString(), anonymous.AsArray().Single().ToJsonString());
    }

    [Fact]
    public async Task Orders_belong_to_their_user_and_are_paged_by_category()
    {
        var card = await factory.InsertAsync(new VipCards { Name = "Week", Price = 9.9m, Days = 7 });
        var userId = Guid.NewGuid();
        var (user, other, admin) = (factory.SignIn(userId), factory.SignIn(Guid.NewGuid()), factory.Admin("Orders"));
        const string url = "app/orders";

        var vipOrder = await user.CallAsync("POST", url, new { category = OrderCategory.VipCard, vipCardId = card.Id, amount = 1m });
        await user.CallAsync("POST", url, new { category = OrderCategory.Reward, amount = 5m });
        // A Recharge order for 0 is refused with 403, and an order for an unknown card with 404.
        await user.CallAsync("POST", url, new { category = OrderCategory.Recharge, amount = 0m }, HttpStatusCode.Forbidden);
        await user.CallAsync("POST", url, new { category = OrderCategory.VipCard, vipCardId = Guid.NewGuid() }, HttpStatusCode.NotFound);

        // The order takes the card's price, not the amount of 1 sent with it.
        Assert.Equal(9.9m, (decimal)vipOrder["amount"]);
        Assert.Equal(vipOrder.ToJsonString(), (await user.CallAsync("GET", $"{url}/{vipOrder["id"]}")).ToJsonString());
        // Another user cannot read the order and gets 404.
        await other.CallAsync("GET", $"{url}/{vipOrder["id"]}", status: HttpStatusCode.NotFound);
        // The vip-cards page lists only the caller's VipCard orders: one for the owner, none for
        // the other user.
        Assert.Equal(1, (int)(await user.CallAsync("GET", $"{url}/vip-cards/page"))["totalCount"]);
        Assert.Equal(5m, (decimal)(await user.CallAsync("GET", $"{url}/reward/page"))["items"][0]["amount"]);
        Assert.Equal(0, (int)(await other.CallAsync("GET", $"{url}/vip-cards/page"))["totalCount"]);
        Assert.Equal(userId, (Guid)(await admin.CallAsync("GET", $"admin/orders/{vipOrder["id"]}"))["userId"]);
        Assert.Equal(1, (int)(await admin.CallAsync("GET", $"admin/orders/page?userId={userId}"))["totalCount"]);
    }

    [Fact]
    public async Task Current_user_and_vip_cards_show_the_users_latest_expiry()
    {
        var userId = Guid.NewGuid();
        var user = factory.SignIn(userId);
        // A user with no VIP cards has a null expiry.
        Assert.Null((await user.CallAsync("GET", "app/users/current-user"))["vipExpireTime"]);
        await factory.InsertAsync(new UserVipCards { UserId = userId, VipCardId = Guid.NewGuid(), ExpireTime = new DateTime(2027, 1, 1) });
        await factory.InsertAsync(new UserVipCards { UserId = userId, VipCardId = Guid.NewGuid(), ExpireTime = new DateTime(2027, 3, 1) });
        await factory.InsertAsync(new UserVipCards { UserId = Guid.NewGuid(), VipCardId = Guid.NewGuid(), ExpireTime = new DateTime(2028, 1, 1) });

        var current = await user.CallAsync("GET", "app/users/current-user");
        var page = await user.CallAsync("GET", "app/user-vip-cards/page");

        // The later of the user's two expiries is shown, and the other user's 2028 card is
        // ignored. userName is the tester name that SignIn sends.
        Assert.Equal($$"""{"id":"{{userId}}","userName":"tester","vipExpireTime":"2027-03-01T00:00:00"}""", current.ToJsonString());
        // The page counts only this user's two cards.
        Assert.Equal(2, (int)page["totalCount"]);
    }
}
