/*
 * VIP card contracts. Admins page card groups and page or create cards. App callers list a
 * channel's cards through a request DTO, while public callers pass the channel Guid directly, and
 * user VIP cards are paged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.VipCard.Admin.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.VipCard.App.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace QuaviNia.TaldeTia.SportAnalyse.VipCard;

public interface IVipCardGroupsAdminAppService : IApplicationService
{
    Task<PagedResultDto<VipCardGroupsPageResponseDto>> GetPageAsync(VipCardGroupsPageRequestDto input);
}

public interface IVipCardsAdminAppService : IApplicationService
{
    Task<PagedResultDto<VipCardsPageResponseDto>> GetPageAsync(VipCardsPageRequestDto input);

    Task<VipCardsCreateResponseDto> InsertAsync(VipCardsCreateDto input);
}

public interface IVipCardsAppService : IApplicationService
{
    /// <summary>
    /// Returns the App namespace list type, a subclass of the Public one, so the two list methods
    /// differ mainly in how the channel is passed.
    /// </summary>
    Task<List<App.Dtos.VipCardListResponseDto>> GetListAsync(VipCardListRequestDto input);
}

public interface IVipCardsPublicAppService : IApplicationService
{
    Task<List<Public.Dtos.VipCardListResponseDto>> GetListAsync(Guid channelId);
}

public interface IUserVipCardsAppService : IApplicationService
{
    Task<PagedResultDto<UserVipCardsPageResponseDto>> GetPageAsync(UserVipCardsPageRequestDto input);
}
