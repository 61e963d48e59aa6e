// Stand-in for Volo.Abp.Ddd.Application(.Contracts), not served here.
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp.Application.Services
{
    public interface IApplicationService
    {
    }

    /// <summary>
    /// Unlike Volo.Abp's ApplicationService, which also offers ObjectMapper, L, CurrentUser and
    /// more built on LazyServiceProvider, this stub holds just these three properties.
    /// </summary>
    public abstract class ApplicationService : IApplicationService
    {
        public IAbpLazyServiceProvider LazyServiceProvider { get; set; }

        protected Type LocalizationResource { get; set; }

        protected Type ObjectMapperContext { get; set; }
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class ListResultDto<T>(IReadOnlyList<T> items)
    {
        public IReadOnlyList<T> Items => items;
    }
}

namespace Volo.Abp.Application
{
    public class AbpDddApplicationModule : AbpModule
    {
        // Microsoft's container injects no properties.
        public override void PostConfigureServices(ServiceConfigurationContext context)
        {
            var services = context.Services;
            for (var i = 0; i < services.Count; i++)
            {
                var type = services[i].ImplementationType;
                if (typeof(ApplicationService).IsAssignableFrom(type))
                {
                    services[i] = ServiceDescriptor.Describe(services[i].ServiceType, provider =>
                    {
                        var service = (ApplicationService)ActivatorUtilities.CreateInstance(provider, type);
                        service.LazyServiceProvider = provider.GetRequiredService<IAbpLazyServiceProvider>();
                        return service;
                    }, services[i].Lifetime);
                }
            }
        }
    }
}
