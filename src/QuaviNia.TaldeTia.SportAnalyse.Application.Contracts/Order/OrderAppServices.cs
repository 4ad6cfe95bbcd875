/*
 * Order contracts for two kinds of caller. The admin contract reads any order and pages vip-card
 * orders, optionally for one user. The user contract creates orders and reads or pages only the
 * caller's own orders by category. OrdersAppService implements both, so the two SelectAsync
 * methods share a name but differ in scope.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.Order.Admin.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Order.App.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace QuaviNia.TaldeTia.SportAnalyse.Order;

public interface IOrdersAdminAppService : IApplicationService
{
    Task<OrdersDto> SelectAsync(Guid id);

    Task<PagedResultDto<OrdersPageResponseDto>> GetVipCardOrderPageAsync(OrdersPageRequestDto input);
}

public interface IOrdersAppService : IApplicationService
{
    Task<OrdersCreateResponseDto> InsertAsync(OrdersCreateRequestDto input);

    Task<OrdersDto> SelectAsync(Guid id);

    Task<PagedResultDto<OrdersVipCardCategoryPageResponseDto>> GetVipCardOrderPageAsync(OrdersVipCardCategoryPageRequestDto input);

    Task<PagedResultDto<OrdersRewardCategoryPageResponseDto>> GetRewardPageAsync(OrdersRewardCategoryPageRequestDto input);

    Task<PagedResultDto<OrdersRewardCategoryPageResponseDto>> GetRechargePageAsync(OrdersRewardCategoryPageRequestDto input);
}
