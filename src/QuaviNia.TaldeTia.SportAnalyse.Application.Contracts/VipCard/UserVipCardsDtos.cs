/*
 * Paged rows of user VIP cards; OrdersAppService.PayAsync creates these records and pushes
 * ExpireTime forward when a vip-card order is paid.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.VipCard.App.Dtos;

public class UserVipCardsPageResponseDto
{
    public Guid Id { get; set; }

    public Guid UserId { get; set; }

    public Guid VipCardId { get; set; }

    public DateTime ExpireTime { get; set; }
}

public class UserVipCardsPageRequestDto : PagedResultRequestDto { }
