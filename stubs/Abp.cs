// Stand-in for the ABP framework (Volo.Abp) types this project uses, which no registry here serves.
using System;
using System.Collections.Generic;
using System.Security.Claims;
using Microsoft.AspNetCore.Http;

namespace Volo.Abp
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
    public class RemoteServiceAttribute(bool isEnabled = true) : Attribute
    {
        public bool IsEnabled { get; set; } = isEnabled;

        public string Name { get; set; }
    }

    public class UserFriendlyException(string message) : Exception(message);
}

namespace Volo.Abp.Domain.Entities
{
    public class EntityNotFoundException(Type entityType, object id)
        : Exception($"There is no such an entity. Entity type: {entityType.FullName}, id: {id}");
}

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService;
}

namespace Volo.Abp.Application.Dtos
{
    /// <summary>
    /// Unlike ABP, which validates SkipCount as non-negative and MaxResultCount as at least 1 and
    /// within a maximum, this stub has no checks, so any value reaches Skip and Take.
    /// </summary>
    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }

        public int MaxResultCount { get; set; } = 10;
    }

    public class PagedResultDto<T>
    {
        public PagedResultDto(long totalCount, IReadOnlyList<T> items)
        {
            TotalCount = totalCount;
            Items = items;
        }

        public long TotalCount { get; set; }

        public IReadOnlyList<T> Items { get; set; }
    }
}

namespace Volo.Abp.Users
{
    public interface ICurrentUser
    {
        Guid? Id { get; }

        string UserName { get; }
    }

    public class CurrentUser(IHttpContextAccessor httpContextAccessor) : ICurrentUser
    {
        private ClaimsPrincipal Principal => httpContextAccessor.HttpContext?.User;

        public Guid? Id => Guid.TryParse(Principal?.FindFirstValue(ClaimTypes.NameIdentifier), out var id) ? id : null;

        public string UserName => Principal?.FindFirstValue(ClaimTypes.Name);
    }
}

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        /// <summary>
        /// defaultCultureName is ignored in this stub, whereas ABP stores it on the resource.
        /// </summary>
        public LocalizationResource Add<TResource>(string defaultCultureName) => this[typeof(TResource)] = new LocalizationResource();

        public LocalizationResource Get<TResource>() => this[typeof(TResource)];
    }

    public class LocalizationResource
    {
        public List<Type> BaseResourceTypes { get; } = new();

        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            BaseResourceTypes.AddRange(types);
            return this;
        }
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource;
}
