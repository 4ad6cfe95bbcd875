/*
 * Serves signed-in users' orders: placing one, reading one, and three paged listings split into
 * VIP cards, reward and recharge. Each action forwards its input to the orders app service and
 * returns the result as is. The controller adds no checks of its own.
 */
using System;
using System.Threading.Tasks;
using Localization.Resources.AbpUi;
using QuaviNia.TaldeTia.SportAnalyse.Order;
using QuaviNia.TaldeTia.SportAnalyse.Order.App.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

/// <summary>
/// Orders
/// </summary>
[RemoteService(IsEnabled = true, Name = "SportAnalyse")]
[Area("sportAnalyse")]
[Authorize]
[Route("api/sport-analyse/app/orders")]
public class OrdersAppController : SportAnalyseController
{
    /// <summary>
    /// Injected once in the constructor and shared by all five actions.
    /// </summary>
    private readonly IOrdersAppService _ordersAppService;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="ordersAppService"></param>
    public OrdersAppController(IOrdersAppService ordersAppService)
    {
        _ordersAppService = ordersAppService;
    }

    /// <summary>
    /// A POST on the bare controller route creates an order.
    /// </summary>
    [HttpPost]
    public virtual async Task<OrdersCreateResponseDto> InsertAsync(OrdersCreateRequestDto input)
    {
        return await _ordersAppService.InsertAsync(input).ConfigureAwait(false);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual async Task<OrdersDto> SelectAsync(Guid id)
    {
        return await _ordersAppService.SelectAsync(id).ConfigureAwait(false);
    }

    /// <summary>
    /// Two-segment paths such as "vip-cards/page" never match the single-segment "{id}" route.
    /// </summary>
    [HttpGet]
    [Route("vip-cards/page")]
    public virtual async Task<PagedResultDto<OrdersVipCardCategoryPageResponseDto>> GetVipCardOrderPageAsync(OrdersVipCardCategoryPageRequestDto input)
    {
        return await _ordersAppService.GetVipCardOrderPageAsync(input).ConfigureAwait(false);
    }

    /// <summary>
    /// The reward and recharge listings take and return the same DTO types but reach different
    /// service methods. Which list comes back therefore depends only on the route used.
    /// </summary>
    [HttpGet]
    [Route("reward/page")]
    public virtual async Task<PagedResultDto<OrdersRewardCategoryPageResponseDto>> GetRewardPageAsync(OrdersRewardCategoryPageRequestDto input)
    {
        return await _ordersAppService.GetRewardPageAsync(input).ConfigureAwait(false);
    }

    [HttpGet]
    [Route("recharge/page")]
    public virtual async Task<PagedResultDto<OrdersRewardCategoryPageResponseDto>> GetRechargePageAsync(OrdersRewardCategoryPageRequestDto input)
    {
        return await _ordersAppService.GetRechargePageAsync(input).ConfigureAwait(false);
    }
}
