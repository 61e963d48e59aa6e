/*
 * Forwards alarm-close requests to the registered IAlarmCloseAppService whose Module equals the
 * given module string. Both CloseAsync and GetAsync use the same lookup and pass id and input
 * through unchanged.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.AlarmClose.Infos.Dtos;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.AlarmClose.Infos;

public class DefaultAlarmCloseAppService : AlarmCloseAppService, IDefaultAlarmCloseAppService, ITransientDependency
{
    public virtual async Task<CloseInfoDto> CloseAsync(string module, Guid id, CloseInfoInputDto input)
    {
        return await GetKeyedService(module).CloseAsync(id, input);
    }
    
    public virtual async Task<CloseInfoDto> GetAsync(string module, Guid id)
    {
        return await GetKeyedService(module).GetAsync(id);
    }

    protected IAlarmCloseAppService GetKeyedService(string module)
    {
        // Each call resolves every registered implementation. If several share a Module, the first
        // one returned wins. Matching is exact and case-sensitive, and an unmatched module raises
        // a user-facing exception.
        var service = LazyServiceProvider.GetServices<IAlarmCloseAppService>().FirstOrDefault(x => x.Module == module);
        if(service == null)
            throw new Volo.Abp.UserFriendlyException($"找不到模块[{module}]对应的AlarmCloseAppService");
        return service;
    }
}
