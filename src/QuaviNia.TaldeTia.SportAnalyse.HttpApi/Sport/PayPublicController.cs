/*
 * Receives payment callbacks from two providers on routes that carry the payment id. The class has
 * no Authorize attribute, so callers need no sign-in. Each action reads the raw request body as
 * UTF-8 text and passes it, with the provider's timestamp, nonce and signature headers, to the pay
 * service. That service builds the JSON reply.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Localization.Resources.AbpUi;
using QuaviNia.TaldeTia.SportAnalyse.Pay;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport;

/// <summary>
/// Pay
/// </summary>
[RemoteService(IsEnabled = true, Name = "SportAnalyse")]
[Area("sportAnalyse")]
[Route("api/sport-analyse/public/pay")]
public class PayPublicController : SportAnalyseController
{
    private readonly IPayPublicAppService _payPublicAppService;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="payPublicAppService"></param>
    public PayPublicController(IPayPublicAppService payPublicAppService)
    {
        _payPublicAppService = payPublicAppService;
    }

    /// <summary>
    /// Headers are taken by their exact Wechatpay-* names, and a missing header binds as null and
    /// is passed on. The body is handed over unaltered, so the service sees the exact text that was
    /// sent.
    /// </summary>
    [HttpPost]

    [Route("ten-pay/{paymentId}")]
    public async Task<JsonResult> NotifyTenPay([FromRoute(Name = "paymentId")] Guid paymentId,
        [FromHeader(Name = "Wechatpay-Timestamp")] string timestamp,
        [FromHeader(Name = "Wechatpay-Nonce")] string nonce,
        [FromHeader(Name = "Wechatpay-Signature")] string signature,
        [FromHeader(Name = "Wechatpay-Serial")] string serialNumber)
    {
        var reader = new StreamReader(Request.Body, Encoding.UTF8);
        try
        {
            var content = await reader.ReadToEndAsync().ConfigureAwait(false);
            return await _payPublicAppService.NotifyTenPay(paymentId, timestamp, nonce, signature, serialNumber, content).ConfigureAwait(false);
        }
        finally
        {
            // Disposing the reader also closes Request.Body, because the reader was created
            // without leaveOpen. This runs even when the read or the service call throws.
            reader?.Dispose();
        }
    }

    /// <summary>
    /// Follows the same flow as the other callback, but reads the Byte-* headers and passes no
    /// serial number.
    /// </summary>
    [HttpPost]
    [Route("dou-yin-pay/{paymentId}")]
    public async Task<JsonResult> NotifyDouYinPay([FromRoute(Name = "paymentId")] Guid paymentId,
        [FromHeader(Name = "Byte-Timestamp")] string timestamp,
        [FromHeader(Name = "Byte-Nonce-Str")] string nonce,
        [FromHeader(Name = "Byte-Signature")] string signature)
    {
        var reader = new StreamReader(Request.Body, Encoding.UTF8);
        try
        {
            var content = await reader.ReadToEndAsync().ConfigureAwait(false);
            return await _payPublicAppService.NotifyDouYinPay(paymentId, timestamp, nonce, signature, content).ConfigureAwait(false);
        }
        finally
        {
            reader?.Dispose();
        }
    }
}
