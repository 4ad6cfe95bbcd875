/*
 * Implements the order and payment contracts in one service. Users create orders, read and page
 * only their own, and start a TenPay or Douyin payment for an unpaid order; admins read and page
 * any order. Provider callbacks reach NotifyTenPay or NotifyDouYinPay, which parse the
 * notification through the provider client and pass the order number to PayAsync. PayAsync marks
 * the order paid, stamps PayTime and, for vip-card orders, extends the user's card expiry before
 * saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Mapster;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using QuaviNia.TaldeTia.SportAnalyse.Order.Admin.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Order.App.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Pay;
using QuaviNia.TaldeTia.SportAnalyse.Pay.Dtos;
using Stubs;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Users;

namespace QuaviNia.TaldeTia.SportAnalyse.Order;

public class OrdersAppService(SportAnalyseDbContext db, ICurrentUser currentUser, TenPayClient tenPayClient, DouYinPayClient douYinPayClient, IConfiguration configuration)
    : SportAnalyseAppService(db), IOrdersAdminAppService, IOrdersAppService, IPayAppService, IPayPublicAppService
{
    /// <summary>
    /// Scopes every user-side query to the caller. currentUser.Id is nullable, so for an anonymous
    /// caller the filter compares against null and matches no order.
    /// </summary>
    private IQueryable<Orders> OwnOrders => Db.Orders.Where(x => x.UserId == currentUser.Id);

    public async Task<OrdersCreateResponseDto> InsertAsync(OrdersCreateRequestDto input)
    {
        // Mapster copies Category, VipCardId and Amount onto a new entity already owned by the
        // caller. Status keeps its default, Unpaid, and .Value throws when no user is signed in.
        var order = input.Adapt(new Orders { UserId = currentUser.Id.Value });
        if (order.Category == OrderCategory.VipCard)
        {
            // Vip-card orders ignore the posted Amount and take the card's current Price, so a
            // card priced 30 gives Amount 30 whatever was sent.
            order.Amount = (await GetAsync<VipCards>(input.VipCardId ?? Guid.Empty)).Price;
        }
        else if (order.Amount <= 0)
        {
            // Other categories keep the posted Amount, which must be positive: 0 or -5 is rejected
            // before anything is saved.
            throw new UserFriendlyException("The amount must be greater than 0.");
        }

        return await InsertAsync<Orders, OrdersCreateResponseDto>(order);
    }

    /// <summary>
    /// An id that exists but belongs to another user gets the same EntityNotFoundException as an
    /// unknown id.
    /// </summary>
    public async Task<OrdersDto> SelectAsync(Guid id) => (await GetOwnOrderAsync(id)).Adapt<OrdersDto>();

    /// <summary>
    /// Explicit implementation, so this unfiltered read of any order by id is reachable only
    /// through IOrdersAdminAppService.
    /// </summary>
    Task<OrdersDto> IOrdersAdminAppService.SelectAsync(Guid id) => GetAsync<Orders, OrdersDto>(id);

    /// <summary>
    /// Admin listing of vip-card orders across all users when UserId is null, ordered by PayTime
    /// descending.
    /// </summary>
    public Task<PagedResultDto<OrdersPageResponseDto>> GetVipCardOrderPageAsync(OrdersPageRequestDto input) =>
        PageAsync<OrdersPageResponseDto>(Db.Orders.Where(x => x.Category == OrderCategory.VipCard && (input.UserId == null || x.UserId == input.UserId))
            .OrderByDescending(x => x.PayTime), input);

    /// <summary>
    /// The user-side overload is chosen by request type and lists only the caller's vip-card
    /// orders.
    /// </summary>
    public Task<PagedResultDto<OrdersVipCardCategoryPageResponseDto>> GetVipCardOrderPageAsync(OrdersVipCardCategoryPageRequestDto input) =>
        GetOwnPageAsync<OrdersVipCardCategoryPageResponseDto>(OrderCategory.VipCard, input);

    public Task<PagedResultDto<OrdersRewardCategoryPageResponseDto>> GetRewardPageAsync(OrdersRewardCategoryPageRequestDto input) =>
        GetOwnPageAsync<OrdersRewardCategoryPageResponseDto>(OrderCategory.Reward, input);

    /// <summary>
    /// Recharge orders reuse the reward page DTOs; only the category filter differs.
    /// </summary>
    public Task<PagedResultDto<OrdersRewardCategoryPageResponseDto>> GetRechargePageAsync(OrdersRewardCategoryPageRequestDto input) =>
        GetOwnPageAsync<OrdersRewardCategoryPageResponseDto>(OrderCategory.Recharge, input);

    public async Task<IDictionary<string, string>> CreateTenPayOrder(CreateTenPayOrderRequestDto input)
    {
        // Only the caller's own unpaid order can start a payment.
        var order = await GetUnpaidOrderAsync(input.OrderId);
        var appId = configuration["Pay:TenPay:AppId"];
        // The order Id string becomes the trade number that NotifyTenPay later compares with
        // paymentId, and the amount is sent in hundredths, so 12.50 goes as 1250.
        var prepayId = await tenPayClient.CreatePrepayIdAsync(appId, order.Id.ToString(), ToFen(order.Amount), order.Category.ToString(), input.OpenId);
        return tenPayClient.BuildMiniProgramPayParameters(appId, prepayId);
    }

    public async Task<IDictionary<string, string>> CreateDouYinPayOrder(CreateDouYinOrderRequestDto input)
    {
        var parameters = await GetDouYinPayParametersAsync(input.OrderId);
        // The sign is computed over the three order parameters before "sign" is added, so it never
        // covers itself; the signed set then goes to Douyin's create-order call.
        parameters["sign"] = Sign(parameters);
        return await douYinPayClient.CreateOrderAsync(parameters);
    }

    /// <summary>
    /// Returns the same sign CreateDouYinPayOrder would send, without contacting Douyin; it still
    /// requires an unpaid order owned by the caller.
    /// </summary>
    public async Task<string> GetDouYinPaySign(CreateDouYinOrderRequestDto input) => Sign(await GetDouYinPayParametersAsync(input.OrderId));

    public async Task<JsonResult> NotifyTenPay(Guid paymentId, string timestamp, string nonce, string signature, string serialNumber, string content)
    {
        // The order is marked paid only when the notified state is SUCCESS and the trade number
        // equals paymentId. The reply is code SUCCESS, or FAIL with a message.
        var (outTradeNo, tradeState) = tenPayClient.ReadNotification(content);
        return await PayAsync(paymentId, outTradeNo, tradeState == "SUCCESS")
            ? new JsonResult(new { code = "SUCCESS" })
            : new JsonResult(new { code = "FAIL", message = "The order is not paid." });
    }

    public async Task<JsonResult> NotifyDouYinPay(Guid paymentId, string timestamp, string nonce, string signature, string content)
    {
        // Same rule as the TenPay callback, answered in Douyin's form: err_no 0, or err_no 1 with
        // err_tips.
        var (outOrderNo, status) = douYinPayClient.ReadNotification(content);
        return await PayAsync(paymentId, outOrderNo, status == "SUCCESS")
            ? new JsonResult(new { err_no = 0 })
            : new JsonResult(new { err_no = 1, err_tips = "The order is not paid." });
    }

    /// <summary>
    /// Shared by the three user-side pages: the caller's orders of one category, ordered by PayTime
    /// descending.
    /// </summary>
    private Task<PagedResultDto<TDto>> GetOwnPageAsync<TDto>(OrderCategory category, PagedResultRequestDto input) =>
        PageAsync<TDto>(OwnOrders.Where(x => x.Category == category).OrderByDescending(x => x.PayTime), input);

    private async Task<Orders> GetOwnOrderAsync(Guid id) =>
        await OwnOrders.FirstOrDefaultAsync(x => x.Id == id) ?? throw new EntityNotFoundException(typeof(Orders), id);

    private async Task<Orders> GetUnpaidOrderAsync(Guid id)
    {
        var order = await GetOwnOrderAsync(id);
        // An order that is already paid is refused with a user-facing message, so no second
        // payment can be started for it here.
        return order.Status == OrderStatus.Unpaid ? order : throw new UserFriendlyException("The order is already paid.");
    }

    private async Task<Dictionary<string, string>> GetDouYinPayParametersAsync(Guid orderId)
    {
        var order = await GetUnpaidOrderAsync(orderId);
        // out_order_no is the order Id string, total_amount the amount in hundredths as text, and
        // subject the category name, such as VipCard.
        return new Dictionary<string, string>
        {
            ["out_order_no"] = order.Id.ToString(),
            ["total_amount"] = ToFen(order.Amount).ToString(),
            ["subject"] = order.Category.ToString()
        };
    }

    // Douyin's sign: the MD5 of the parameter values and the salt, sorted and joined by '&'.
    private string Sign(Dictionary<string, string> parameters) => Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(
        string.Join("&", parameters.Values.Append(configuration["Pay:DouYin:Salt"]).Order(StringComparer.Ordinal)))));

    /// <summary>
    /// Multiplies by 100 and truncates toward zero, so 12.345 becomes 1234 and 0.009 becomes 0. An
    /// amount of 21,474,836.48 or more makes the int cast throw OverflowException.
    /// </summary>
    private static int ToFen(decimal amount) => (int)(amount * 100);

    // A paid notification for the order marks it paid once and grants a vip-card order's days.
    private async Task<bool> PayAsync(Guid paymentId, string number, bool paid)
    {
        // Looks the order up by primary key without the ownership filter, so it works for any
        // user's order.
        var order = await Db.Orders.FindAsync(paymentId);
        // A non-success state, an unknown order, or an order number that differs from paymentId
        // returns false and changes nothing; the notify methods then reply with failure.
        if (!paid || order == null || number != paymentId.ToString())
        {
            return false;
        }

        // A repeated notification for an order already paid succeeds without changes, so a card's
        // days are granted only once.
        if (order.Status == OrderStatus.Paid)
        {
            return true;
        }

        order.Status = OrderStatus.Paid;
        order.PayTime = DateTime.Now;
        if (order.Category == OrderCategory.VipCard)
        {
            // .Value throws if a vip-card order has no VipCardId.
            var card = await GetAsync<VipCards>(order.VipCardId.Value);
            // Reuses the first stored row for this user and card; otherwise it adds a new one
            // whose ExpireTime starts at default(DateTime).
            var userCard = await Db.UserVipCards.FirstOrDefaultAsync(x => x.UserId == order.UserId && x.VipCardId == card.Id)
                           ?? Db.UserVipCards.Add(new UserVipCards { UserId = order.UserId, VipCardId = card.Id }).Entity;
            // Days are added to the later of the current expiry and PayTime. A card expiring on
            // day 10 and paid on day 5 with 30 days ends on day 40, while an expired or new card
            // counts 30 days from PayTime.
            userCard.ExpireTime = (userCard.ExpireTime > order.PayTime ? userCard.ExpireTime : order.PayTime.Value).AddDays(card.Days);
        }

        // A single save stores the status, PayTime and card row together.
        await Db.SaveChangesAsync();
        return true;
    }
}
