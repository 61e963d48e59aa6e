/*
 * Declares the application-layer ABP module, which loads after the domain, contracts,
 * DDD-application and AutoMapper modules and sets AutoMapper as this module's object mapper.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.AlarmClose;

[DependsOn(
    typeof(AlarmCloseDomainModule),
    typeof(AlarmCloseApplicationContractsModule),
    typeof(AbpDddApplicationModule),
    typeof(AbpAutoMapperModule))]
public class AlarmCloseApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAutoMapperObjectMapper<AlarmCloseApplicationModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // Adds every profile in this assembly; validate checks that their mappings are
            // complete.
            options.AddMaps<AlarmCloseApplicationModule>(validate: true);
        });
    }
}
