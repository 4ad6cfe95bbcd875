/*
 * Order DTOs spread over three namespaces. OrdersDto extends the create request with Id, owner,
 * payment status and PayTime, and the user and admin response types are empty subclasses of it.
 * The page requests extend ABP's PagedResultRequestDto; only the admin one adds a UserId filter,
 * and null there lists every user.
 */
using System;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Order
{
    public class OrdersDto : App.Dtos.OrdersCreateRequestDto
    {
        public Guid Id { get; set; }

        public Guid UserId { get; set; }

        public OrderStatus Status { get; set; }

        public DateTime? PayTime { get; set; }
    }
}

namespace QuaviNia.TaldeTia.SportAnalyse.Order.App.Dtos
{
    public class OrdersCreateRequestDto
    {
        public OrderCategory Category { get; set; }

        /// <summary>
        /// Read only for VipCard orders, where it picks the card whose price becomes the amount and
        /// whose days are granted on payment.
        /// </summary>
        public Guid? VipCardId { get; set; }

        public decimal Amount { get; set; }
    }

    public class OrdersCreateResponseDto : OrdersDto { }
    public class OrdersVipCardCategoryPageResponseDto : OrdersDto { }
    public class OrdersRewardCategoryPageResponseDto : OrdersDto { }
    public class OrdersVipCardCategoryPageRequestDto : PagedResultRequestDto { }
    public class OrdersRewardCategoryPageRequestDto : PagedResultRequestDto { }
}

namespace QuaviNia.TaldeTia.SportAnalyse.Order.Admin.Dtos
{
    public class OrdersPageRequestDto : PagedResultRequestDto
    {
        public Guid? UserId { get; set; }
    }

    public class OrdersPageResponseDto : OrdersDto { }
}
