// Stand-in for Volo.Abp.AutoMapper, not served here.
using AutoMapper;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Modularity;

namespace Volo.Abp.AutoMapper;

public class AbpAutoMapperModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddSingleton(provider => provider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value.CreateMapper());
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        context.ServiceProvider.GetRequiredService<IMapper>();
    }
}

public class AbpAutoMapperOptions
{
    private readonly MapperConfigurationExpression _configuration = new();
    private bool _validate;

    public void AddMaps<TModule>(bool validate = false)
    {
        _configuration.AddMaps(typeof(TModule).Assembly);
        _validate |= validate;
    }

    internal IMapper CreateMapper()
    {
        var configuration = new MapperConfiguration(_configuration);
        if (_validate)
        {
            configuration.AssertConfigurationIsValid();
        }

        return configuration.CreateMapper();
    }
}

public static class AbpAutoMapperServiceCollectionExtensions
{
    public static IServiceCollection AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
    {
        // Here TContext only keys a plain IMapper, while Volo.Abp.AutoMapper registers an
        // IObjectMapper<TContext> wrapper instead.
        return services.AddKeyedTransient(typeof(TContext), (provider, _) => provider.GetRequiredService<IMapper>());
    }
}
