using System;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using QuaviNia.TaldeTia.SportAnalyse.Order.Admin.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Order.App.Dtos;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Users;

namespace QuaviNia.TaldeTia.SportAnalyse.Order;

public class OrdersAppService(SportAnalyseDbContext db, ICurrentUser currentUser)
    : SportAnalyseAppService(db), IOrdersAdminAppService, IOrdersAppService
{
    private IQueryable<Orders> OwnOrders => Db.Orders.Where(x => x.UserId == currentUser.Id);

    public async Task<OrdersCreateResponseDto> InsertAsync(OrdersCreateRequestDto input)
    {
        var order = input.Adapt(new Orders { UserId = currentUser.Id.Value });
        if (order.Category == OrderCategory.VipCard)
        {
            order.Amount = (await GetAsync<VipCards>(input.VipCardId ?? Guid.Empty)).Price;
        }
        else if (order.Amount <= 0)
        {
            throw new UserFriendlyException("The amount must be greater than 0.");
        }

        return await InsertAsync<Orders, OrdersCreateResponseDto>(order);
    }

    public async Task<OrdersDto> SelectAsync(Guid id) => (await GetOwnOrderAsync(id)).Adapt<OrdersDto>();

    Task<OrdersDto> IOrdersAdminAppService.SelectAsync(Guid id) => GetAsync<Orders, OrdersDto>(id);

    public Task<PagedResultDto<OrdersPageResponseDto>> GetVipCardOrderPageAsync(OrdersPageRequestDto input) =>
        PageAsync<OrdersPageResponseDto>(Db.Orders.Where(x => x.Category == OrderCategory.VipCard && (input.UserId == null || x.UserId == input.UserId))
            .OrderByDescending(x => x.PayTime), input);

    public Task<PagedResultDto<OrdersVipCardCategoryPageResponseDto>> GetVipCardOrderPageAsync(OrdersVipCardCategoryPageRequestDto input) =>
        GetOwnPageAsync<OrdersVipCardCategoryPageResponseDto>(OrderCategory.VipCard, input);

    public Task<PagedResultDto<OrdersRewardCategoryPageResponseDto>> GetRewardPageAsync(OrdersRewardCategoryPageRequestDto input) =>
        GetOwnPageAsync<OrdersRewardCategoryPageResponseDto>(OrderCategory.Reward, input);

    public Task<PagedResultDto<OrdersRewardCategoryPageResponseDto>> GetRechargePageAsync(OrdersRewardCategoryPageRequestDto input) =>
        GetOwnPageAsync<OrdersRewardCategoryPageResponseDto>(OrderCategory.Recharge, input);

    private Task<PagedResultDto<TDto>> GetOwnPageAsync<TDto>(OrderCategory category, PagedResultRequestDto input) =>
        PageAsync<TDto>(OwnOrders.Where(x => x.Category == category).OrderByDescending(x => x.PayTime), input);

    private async Task<Orders> GetOwnOrderAsync(Guid id) =>
        await OwnOrders.FirstOrDefaultAsync(x => x.Id == id) ?? throw new EntityNotFoundException(typeof(Orders), id);
}
