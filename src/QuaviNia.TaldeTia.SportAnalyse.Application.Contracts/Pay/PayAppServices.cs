/*
 * Payment contracts. IPayAppService starts a TenPay or Douyin payment for an order and returns the
 * parameters or sign the client needs. IPayPublicAppService receives the providers' payment
 * notifications, keyed by the order id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using QuaviNia.TaldeTia.SportAnalyse.Pay.Dtos;
using Volo.Abp.Application.Services;

namespace QuaviNia.TaldeTia.SportAnalyse.Pay;

public interface IPayAppService : IApplicationService
{
    Task<IDictionary<string, string>> CreateTenPayOrder(CreateTenPayOrderRequestDto input);

    Task<IDictionary<string, string>> CreateDouYinPayOrder(CreateDouYinOrderRequestDto input);

    /// <summary>
    /// Returns only the sign for the order's Douyin parameters, without creating a Douyin order.
    /// </summary>
    Task<string> GetDouYinPaySign(CreateDouYinOrderRequestDto input);
}

public interface IPayPublicAppService : IApplicationService
{
    Task<JsonResult> NotifyTenPay(Guid paymentId, string timestamp, string nonce, string signature, string serialNumber, string content);

    Task<JsonResult> NotifyDouYinPay(Guid paymentId, string timestamp, string nonce, string signature, string content);
}
