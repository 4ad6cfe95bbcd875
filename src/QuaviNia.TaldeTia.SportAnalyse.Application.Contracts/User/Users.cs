/*
 * Current-user contract: GetCurrentUserInfoAsync takes no arguments and returns the caller's Id,
 * UserName and a nullable VipExpireTime.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.User.App.Dtos;
using Volo.Abp.Application.Services;

namespace QuaviNia.TaldeTia.SportAnalyse.User.App.Dtos
{
    public class UsersDto
    {
        public Guid Id { get; set; }

        public string UserName { get; set; }

        public DateTime? VipExpireTime { get; set; }
    }
}

namespace QuaviNia.TaldeTia.SportAnalyse.User
{
    public interface IUsersAppService : IApplicationService
    {
        Task<UsersDto> GetCurrentUserInfoAsync();
    }
}
