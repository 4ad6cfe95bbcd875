// Stand-in for ABP's module system (Volo.Abp.Modularity): loads the DependsOn graph, dependencies first,
// registers each module's application services and runs the modules' configuration and initialization.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Services;
using Volo.Abp.Modularity;

namespace Volo.Abp.Modularity
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
    {
        public Type[] DependedTypes { get; } = dependedTypes;
    }

    public class ServiceConfigurationContext(IServiceCollection services)
    {
        public IServiceCollection Services { get; } = services;

        internal List<Delegate> PreConfigureActions { get; } = new();
    }

    public class ApplicationInitializationContext(IApplicationBuilder app)
    {
        public IApplicationBuilder GetApplicationBuilder() => app;
    }

    public abstract class AbpModule
    {
        internal ServiceConfigurationContext ServiceConfigurationContext { get; set; }

        /// <summary>
        /// Only these three lifecycle hooks exist here; ABP also has post-configure, pre- and
        /// post-initialization and shutdown hooks.
        /// </summary>
        public virtual void PreConfigureServices(ServiceConfigurationContext context)
        {
        }

        public virtual void ConfigureServices(ServiceConfigurationContext context)
        {
        }

        public virtual void OnApplicationInitialization(ApplicationInitializationContext context)
        {
        }

        /// <summary>
        /// Actions are only stored here, and only Action&lt;IMvcBuilder&gt; ones are ever run, by
        /// the MVC module, whereas ABP lets any module run them with ExecutePreConfiguredActions.
        /// </summary>
        protected void PreConfigure<TOptions>(Action<TOptions> configureOptions) =>
            ServiceConfigurationContext.PreConfigureActions.Add(configureOptions);

        protected void Configure<TOptions>(Action<TOptions> configureOptions) where TOptions : class =>
            ServiceConfigurationContext.Services.Configure(configureOptions);
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpServiceCollectionExtensions
    {
        public static IServiceCollection AddApplication<TStartupModule>(this IServiceCollection services)
            where TStartupModule : AbpModule
        {
            var types = new List<Type>();
            Visit(typeof(TStartupModule), types);
            var modules = types.Select(type => (AbpModule)Activator.CreateInstance(type)).ToList();
            var context = new ServiceConfigurationContext(services);
            modules.ForEach(module => module.ServiceConfigurationContext = context);
            modules.ForEach(module => module.PreConfigureServices(context));
            foreach (var type in types.Select(type => type.Assembly).Distinct().SelectMany(assembly => assembly.GetTypes())
                         .Where(type => type.IsClass && !type.IsAbstract && typeof(IApplicationService).IsAssignableFrom(type)))
            {
                foreach (var serviceType in type.GetInterfaces().Where(i => i != typeof(IApplicationService) && typeof(IApplicationService).IsAssignableFrom(i)))
                {
                    services.AddTransient(serviceType, type);
                }
            }

            modules.ForEach(module => module.ConfigureServices(context));
            services.AddSingleton(modules);
            return services;
        }

        private static void Visit(Type moduleType, List<Type> types)
        {
            if (types.Contains(moduleType))
            {
                return;
            }

            foreach (var dependency in moduleType.GetCustomAttributes<DependsOnAttribute>().SelectMany(a => a.DependedTypes))
            {
                Visit(dependency, types);
            }

            types.Add(moduleType);
        }
    }
}

namespace Microsoft.AspNetCore.Builder
{
    public static class AbpApplicationBuilderExtensions
    {
        public static IApplicationBuilder InitializeApplication(this IApplicationBuilder app)
        {
            var context = new ApplicationInitializationContext(app);
            app.ApplicationServices.GetRequiredService<List<AbpModule>>().ForEach(module => module.OnApplicationInitialization(context));
            return app;
        }
    }
}
