/*
 * Payment requests name the order to pay; TenPay requests also need the payer's OpenId, which is
 * required.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace QuaviNia.TaldeTia.SportAnalyse.Pay.Dtos;

public class CreateDouYinOrderRequestDto
{
    public Guid OrderId { get; set; }
}

public class CreateTenPayOrderRequestDto : CreateDouYinOrderRequestDto
{
    [Required]
    public string OpenId { get; set; }
}
