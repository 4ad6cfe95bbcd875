/*
 * Returns the signed-in user's profile through the users app service. The controller only requires
 * authentication.
 */
using System;
using System.Threading.Tasks;
using Localization.Resources.AbpUi;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using QuaviNia.TaldeTia.SportAnalyse.User.App.Dtos;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.User;

/// <summary>
/// Users
/// </summary>
[RemoteService(IsEnabled = true, Name = "SportAnalyse")]
[Area("sportAnalyse")]
[Authorize]
[Route("api/sport-analyse/app/users")]
public class UsersController : SportAnalyseController
{
    /// <summary>
    /// Set once in the constructor and only read afterwards.
    /// </summary>
    private readonly IUsersAppService _usersAppService;

    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="usersAppService"></param>
    public UsersController(IUsersAppService usersAppService)
    {
        _usersAppService = usersAppService;
    }

    /// <summary>
    /// Takes no arguments, so the service alone decides which user is returned; the caller does not
    /// choose.
    /// </summary>
    [HttpGet]
    [Route("current-user")]
    public async Task<UsersDto> GetCurrentUserInfoAsync()
    {
        return await _usersAppService.GetCurrentUserInfoAsync().ConfigureAwait(false);
    }
}
