/*
 * VIP card DTOs build on the admin create shape. The public list row adds Id to it, and the app
 * list row and the admin create and page responses all derive from that row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.VipCard.Public.Dtos
{
    public class VipCardListResponseDto : Admin.Dtos.VipCardsCreateDto
    {
        public Guid Id { get; set; }
    }
}

namespace QuaviNia.TaldeTia.SportAnalyse.VipCard.App.Dtos
{
    public class VipCardListRequestDto
    {
        public Guid ChannelId { get; set; }
    }

    public class VipCardListResponseDto : Public.Dtos.VipCardListResponseDto { }
}

namespace QuaviNia.TaldeTia.SportAnalyse.VipCard.Admin.Dtos
{
    public class VipCardsCreateDto
    {
        public Guid GroupId { get; set; }

        public Guid ChannelId { get; set; }

        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Becomes the order Amount when a vip-card order is created.
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// Added to the holder's expiry each time an order for this card is paid.
        /// </summary>
        public int Days { get; set; }
    }

    public class VipCardsCreateResponseDto : Public.Dtos.VipCardListResponseDto { }
    public class VipCardsPageResponseDto : Public.Dtos.VipCardListResponseDto { }
    public class VipCardsPageRequestDto : PagedResultRequestDto { }
}
