/*
 * Lists VIP card groups and cards by name, lists one channel's cards by Days for app and public
 * callers, and reports the signed-in user's cards. A private generic helper runs the channel query
 * for two DTO shapes, and every user-card query starts from a query filtered to the current user's
 * id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Microsoft.EntityFrameworkCore;
using QuaviNia.TaldeTia.SportAnalyse.User;
using QuaviNia.TaldeTia.SportAnalyse.User.App.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.VipCard.Admin.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.VipCard.App.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Users;

namespace QuaviNia.TaldeTia.SportAnalyse.VipCard;

public class VipCardGroupsAppService(SportAnalyseDbContext db) : SportAnalyseAppService(db), IVipCardGroupsAdminAppService
{
    public Task<PagedResultDto<VipCardGroupsPageResponseDto>> GetPageAsync(VipCardGroupsPageRequestDto input) =>
        PageAsync<VipCardGroupsPageResponseDto>(Db.VipCardGroups.OrderBy(x => x.Name), input);
}

public class VipCardsAppService(SportAnalyseDbContext db)
    : SportAnalyseAppService(db), IVipCardsAdminAppService, IVipCardsAppService, IVipCardsPublicAppService
{
    public Task<PagedResultDto<VipCardsPageResponseDto>> GetPageAsync(VipCardsPageRequestDto input) =>
        PageAsync<VipCardsPageResponseDto>(Db.VipCards.OrderBy(x => x.Name), input);

    public Task<VipCardsCreateResponseDto> InsertAsync(VipCardsCreateDto input) => InsertAsync<VipCards, VipCardsCreateResponseDto>(input);

    /// <summary>
    /// Both overloads share the helper below; only the projected DTO type differs.
    /// </summary>
    public Task<List<App.Dtos.VipCardListResponseDto>> GetListAsync(VipCardListRequestDto input) => GetListAsync<App.Dtos.VipCardListResponseDto>(input.ChannelId);

    public Task<List<Public.Dtos.VipCardListResponseDto>> GetListAsync(Guid channelId) => GetListAsync<Public.Dtos.VipCardListResponseDto>(channelId);

    private Task<List<TDto>> GetListAsync<TDto>(Guid channelId) =>
        Db.VipCards.Where(x => x.ChannelId == channelId).OrderBy(x => x.Days).ProjectToType<TDto>().ToListAsync();
}

public class UserVipCardsAppService(SportAnalyseDbContext db, ICurrentUser currentUser)
    : SportAnalyseAppService(db), IUserVipCardsAppService, IUsersAppService
{
    /// <summary>
    /// Every user-card query starts from this filter, so its results never include other users'
    /// cards.
    /// </summary>
    private IQueryable<UserVipCards> Cards => Db.UserVipCards.Where(x => x.UserId == currentUser.Id);

    public Task<PagedResultDto<UserVipCardsPageResponseDto>> GetPageAsync(UserVipCardsPageRequestDto input) =>
        PageAsync<UserVipCardsPageResponseDto>(Cards.OrderByDescending(x => x.ExpireTime), input);

    /// <summary>
    /// Id uses Nullable Value, so this throws when there is no user id. The cast to DateTime? makes
    /// MaxAsync return null when the user has no cards, instead of throwing on an empty sequence.
    /// </summary>
    public async Task<UsersDto> GetCurrentUserInfoAsync() => new()
    {
        Id = currentUser.Id.Value,
        UserName = currentUser.UserName,
        VipExpireTime = await Cards.MaxAsync(x => (DateTime?)x.ExpireTime)
    };
}
