/*
 * Checks the two payment flows of the app: building the payment parameters of an order, and
 * handling the provider notifications that mark it paid. Orders are created through the app API or
 * inserted directly, each owned by a freshly signed-in user. The TenPayClient and DouYinPayClient
 * from the Stubs namespace are taken from the host's services. Calling MarkPaid on them is what
 * makes a later notification report success.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using Stubs;
using Xunit;

namespace QuaviNia.TaldeTia.SportAnalyse;

public class PayTests(SportAnalyseFactory factory) : IClassFixture<SportAnalyseFactory>
{
    private const string Url = "app/pay";

    /// <summary>
    /// Returns the signed-in client too, so the caller keeps acting as the order's owner.
    /// </summary>
    private async Task<(HttpClient User, Guid OrderId)> CreateOrderAsync(object order)
    {
        var user = factory.SignIn(Guid.NewGuid());
        return (user, (Guid)(await user.CallAsync("POST", "app/orders", order))["id"]);
    }

    [Fact]
    public async Task Ten_pay_returns_the_mini_program_pay_parameters_of_the_users_order()
    {
        var (user, orderId) = await CreateOrderAsync(new { category = OrderCategory.Reward, amount = 8m });

        var parameters = await user.CallAsync("POST", $"{Url}/ten-pay", new { orderId, openId = "open-id" });

        Assert.Equal("wx0000000000000000", (string)parameters["appId"]);
        Assert.StartsWith("prepay_id=wx", (string)parameters["package"]);
        // Another user asking to pay the same order gets 404 instead of the parameters.
        await factory.SignIn(Guid.NewGuid()).CallAsync("POST", $"{Url}/ten-pay", new { orderId, openId = "open-id" }, HttpStatusCode.NotFound);
    }

    [Fact]
    public async Task Dou_yin_pay_signs_the_order_parameters_and_creates_the_order()
    {
        var userId = Guid.NewGuid();
        var user = factory.SignIn(userId);
        var orderId = Guid.Parse("11111111-1111-1111-1111-111111111111");
        // Inserted with a fixed id and amount so that the signature below is a known value.
        await factory.InsertAsync(new Orders { Id = orderId, UserId = userId, Category = OrderCategory.Recharge, Amount = 12.34m });

        var sign = await user.CallAsync("POST", $"{Url}/dou-yin-pay/sign", new { orderId });
        var order = await user.CallAsync("POST", $"{Url}/dou-yin-pay", new { orderId });

        // MD5 of "11111111-1111-1111-1111-111111111111&1234&Recharge&change-me": the values and the salt, sorted.
        Assert.Equal("c74d289b95f17f3f69f4c7e501b4be80", (string)sign);
        Assert.NotEmpty((string)order["order_id"]);
        Assert.NotEmpty((string)order["order_token"]);
    }

    [Fact]
    public async Task Ten_pay_notification_marks_the_order_paid_once_and_grants_the_vip_card_days()
    {
        var card = await factory.InsertAsync(new VipCards { Name = "Month", Price = 30m, Days = 30 });
        var (user, orderId) = await CreateOrderAsync(new { category = OrderCategory.VipCard, vipCardId = card.Id });
        var notify = $"public/pay/ten-pay/{orderId}";
        var notification = new { out_trade_no = orderId.ToString(), trade_state = "SUCCESS" };

        // Before MarkPaid the notification answers FAIL and the order keeps status 0.
        Assert.Equal("FAIL", (string)(await factory.CreateClient().CallAsync("POST", notify, notification))["code"]);
        Assert.Equal(0, (int)(await user.CallAsync("GET", $"app/orders/{orderId}"))["status"]);
        factory.Services.GetRequiredService<TenPayClient>().MarkPaid(orderId.ToString());
        Assert.Equal("SUCCESS", (string)(await factory.CreateClient().CallAsync("POST", notify, notification))["code"]);
        // A repeated notification still answers SUCCESS. The expiry check below then shows the
        // card's days were added only once.
        Assert.Equal("SUCCESS", (string)(await factory.CreateClient().CallAsync("POST", notify, notification))["code"]);

        var order = await user.CallAsync("GET", $"app/orders/{orderId}");
        var current = await user.CallAsync("GET", "app/users/current-user");
        var cards = await user.CallAsync("GET", "app/user-vip-cards/page");
        Assert.Equal(1, (int)order["status"]);
        // The expiry is exactly the pay time plus the card's 30 days.
        Assert.Equal(((DateTime)order["payTime"]).AddDays(30), (DateTime)current["vipExpireTime"]);
        Assert.Equal(card.Id, (Guid)cards["items"][0]["vipCardId"]);
        // Paying an order that is already paid gives 403.
        await user.CallAsync("POST", $"{Url}/ten-pay", new { orderId, openId = "open-id" }, HttpStatusCode.Forbidden);
    }

    [Fact]
    public async Task Dou_yin_pay_notification_leaves_the_order_unpaid_until_it_is_paid()
    {
        var (user, orderId) = await CreateOrderAsync(new { category = OrderCategory.Reward, amount = 3m });
        var notify = $"public/pay/dou-yin-pay/{orderId}";
        var notification = new { out_order_no = orderId.ToString(), status = "SUCCESS" };

        // err_no is 1 until MarkPaid and 0 after it, when the order turns to status 1.
        Assert.Equal(1, (int)(await factory.CreateClient().CallAsync("POST", notify, notification))["err_no"]);
        factory.Services.GetRequiredService<DouYinPayClient>().MarkPaid(orderId.ToString());
        Assert.Equal(0, (int)(await factory.CreateClient().CallAsync("POST", notify, notification))["err_no"]);
        Assert.Equal(1, (int)(await user.CallAsync("GET", $"app/orders/{orderId}"))["status"]);
    }
}
