using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.TaldeTia.SportAnalyse.User;
using QuaviNia.TaldeTia.SportAnalyse.User.App.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.VipCard.App.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Users;

namespace QuaviNia.TaldeTia.SportAnalyse.VipCard;

public class UserVipCardsAppService(SportAnalyseDbContext db, ICurrentUser currentUser)
    : SportAnalyseAppService(db), IUserVipCardsAppService, IUsersAppService
{
    private IQueryable<UserVipCards> Cards => Db.UserVipCards.Where(x => x.UserId == currentUser.Id);

    public Task<PagedResultDto<UserVipCardsPageResponseDto>> GetPageAsync(UserVipCardsPageRequestDto input) =>
        PageAsync<UserVipCardsPageResponseDto>(Cards.OrderByDescending(x => x.ExpireTime), input);

    public async Task<UsersDto> GetCurrentUserInfoAsync() => new()
    {
        Id = currentUser.Id.Value,
        UserName = currentUser.UserName,
        VipExpireTime = await Cards.MaxAsync(x => (DateTime?)x.ExpireTime)
    };
}
