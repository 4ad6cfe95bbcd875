/*
 * Exposes three POST endpoints under api/sport-analyse/app/pay, each open only to authenticated
 * callers. Each endpoint hands its request body straight to the injected IPayAppService and
 * returns the result unchanged. The controller keeps no state besides that service, so all order
 * and signing work happens there. Both dou-yin routes take the same DTO, but one returns a
 * dictionary and the other a single string.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Localization.Resources.AbpUi;
using QuaviNia.TaldeTia.SportAnalyse.Pay;
using QuaviNia.TaldeTia.SportAnalyse.Pay.Dtos;
using Microsoft.AspNetCore.Authorization;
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
[Authorize]
[Route("api/sport-analyse/app/pay")]
public class PayAppController : SportAnalyseController
{

    private readonly IPayAppService _payAppService;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="payAppService"></param>
    public PayAppController(IPayAppService payAppService)
    {
        _payAppService = payAppService;
    }

    [HttpPost]
    [Route("ten-pay")]
    public async Task<IDictionary<string, string>> CreateTenPayOrder(CreateTenPayOrderRequestDto input)
    {
        // ConfigureAwait(false) lets the method resume without the captured context, since nothing
        // after the await needs it.
        return await _payAppService.CreateTenPayOrder(input).ConfigureAwait(false);
    }

    [HttpPost]
    [Route("dou-yin-pay")]
    public async Task<IDictionary<string, string>> CreateDouYinPayOrder(CreateDouYinOrderRequestDto input)
    {
        return await _payAppService.CreateDouYinPayOrder(input).ConfigureAwait(false);
    }

    [HttpPost]
    [Route("dou-yin-pay/sign")]
    public async Task<string> GetDouYinPaySign(CreateDouYinOrderRequestDto input)
    {
        return await _payAppService.GetDouYinPaySign(input).ConfigureAwait(false);
    }
}
