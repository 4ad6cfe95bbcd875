// Stand-in for ABP's ASP.NET Core MVC integration (Volo.Abp.AspNetCore.Mvc) and its permission-based authorization.
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Modularity;
using Volo.Abp.Users;

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpControllerBase : ControllerBase
    {
        protected Type LocalizationResource { get; set; }
    }

    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }

    public class AbpAspNetCoreMvcModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddHttpContextAccessor();
            context.Services.AddTransient<ICurrentUser, CurrentUser>();
            var mvcBuilder = context.Services.AddControllers(options =>
            {
                options.Conventions.Add(new AbpRemoteServiceConvention());
                options.Filters.Add(new AbpExceptionAndValidationFilter());
            });
            foreach (var action in context.PreConfigureActions.OfType<Action<IMvcBuilder>>())
            {
                action(mvcBuilder);
            }
        }
    }

    // A complex parameter of a POST or PUT action of a remote service binds from the JSON body.
    public class AbpRemoteServiceConvention : IControllerModelConvention
    {
        public void Apply(ControllerModel controller)
        {
            if (controller.Attributes.OfType<RemoteServiceAttribute>().FirstOrDefault()?.IsEnabled != true)
            {
                return;
            }

            foreach (var action in controller.Actions.Where(a => a.Attributes.OfType<HttpMethodAttribute>()
                         .SelectMany(m => m.HttpMethods).Any(m => m is "POST" or "PUT")))
            {
                foreach (var parameter in action.Parameters.Where(p => p.BindingInfo == null &&
                             !TypeDescriptor.GetConverter(p.ParameterType).CanConvertFrom(typeof(string))))
                {
                    parameter.BindingInfo = BindingInfo.GetBindingInfo([new FromBodyAttribute()]);
                }
            }
        }
    }

    public class AbpExceptionAndValidationFilter : IActionFilter, IExceptionFilter
    {
        public void OnActionExecuting(ActionExecutingContext context)
        {
            if (!context.ModelState.IsValid)
            {
                var message = string.Join(" ", context.ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage));
                context.Result = Error(400, message);
            }
        }

        public void OnActionExecuted(ActionExecutedContext context)
        {
        }

        public void OnException(ExceptionContext context)
        {
            var status = context.Exception switch
            {
                EntityNotFoundException => 404,
                UserFriendlyException => 403,
                _ => 0
            };
            // Other exceptions are left unhandled here, unlike ABP, whose exception filter answers
            // them with status 500 and an error body that also carries a code and details.
            if (status != 0)
            {
                context.Result = Error(status, context.Exception.Message);
            }
        }

        private static ObjectResult Error(int status, string message) =>
            new(new { error = new { message } }) { StatusCode = status };
    }
}

namespace Volo.Abp.Authorization
{
    // A policy named after a permission is met when the user holds a "permission" claim of that name.
    public class AbpAuthorizationPolicyProvider(IOptions<AuthorizationOptions> options) : DefaultAuthorizationPolicyProvider(options)
    {
        /// <summary>
        /// Any policy name that is not registered becomes a claim check in this stub, unlike ABP,
        /// which makes policies only of defined permissions and checks them through its permission
        /// checker.
        /// </summary>
        public override async Task<AuthorizationPolicy> GetPolicyAsync(string policyName) =>
            await base.GetPolicyAsync(policyName) ?? new AuthorizationPolicyBuilder().RequireClaim("permission", policyName).Build();
    }
}
