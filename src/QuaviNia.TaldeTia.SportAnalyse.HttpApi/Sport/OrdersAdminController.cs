/*
 * Lets holders of the SportAnalyse.Admin.Orders policy fetch one order or a page of orders through
 * the orders admin service. No action adds a further policy.
 */
using System;
using System.Threading.Tasks;
using Localization.Resources.AbpUi;
using QuaviNia.TaldeTia.SportAnalyse.Order;
using QuaviNia.TaldeTia.SportAnalyse.Order.Admin.Dtos;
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
[Authorize("SportAnalyse.Admin.Orders")]
[Route("api/sport-analyse/admin/orders")]
public class OrdersAdminController : SportAnalyseController
{
    private readonly IOrdersAdminAppService _ordersAppService;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="ordersAppService"></param>
    public OrdersAdminController(IOrdersAdminAppService ordersAppService)
    {
        _ordersAppService = ordersAppService;
    }

    /// <summary>
    /// "page" is a literal segment and wins over "{id}" in routing, so both GET routes can coexist.
    /// </summary>
    [HttpGet]
    [Route("{id}")]
    public virtual async Task<OrdersDto> SelectAsync(Guid id)
    {
        return await _ordersAppService.SelectAsync(id).ConfigureAwait(false);
    }

    /// <summary>
    /// The route is the generic "page", but the call goes to the service's VIP card order paging
    /// method.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<OrdersPageResponseDto>> GetVipCardOrderPageAsync(OrdersPageRequestDto input)
    {
        return await _ordersAppService.GetVipCardOrderPageAsync(input).ConfigureAwait(false);
    }
}
