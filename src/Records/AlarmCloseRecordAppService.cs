/*
 * Routes alarm-close calls to whichever registered IAlarmCloseAppService reports a matching Module
 * string, and gathers close-rate reports from all of them. Each call resolves the implementations
 * again, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.AlarmClose.Infos;
using Zalvotia.Ics.AlarmClose.Infos.Dtos;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.AlarmClose.Records;

public class AlarmCloseRecordAppService : AlarmCloseAppService, IAlarmCloseRecordAppService, ITransientDependency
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
        // First match wins: if two implementations share a Module value, the first one resolved
        // handles the call. The comparison is ordinal and case-sensitive.
        var service = LazyServiceProvider.GetServices<IAlarmCloseAppService>()
            .FirstOrDefault(x => x.Module == module);
        
        // An unknown or null module stops here with a user-facing error logged at warning level.
        if (service == null)
        {
            throw new UserFriendlyException("找不到模块[" + module + "]对应的AlarmCloseAppService", logLevel: LogLevel.Warning);
        }

        return service;
    }

    public virtual async Task<ListResultDto<CloseRateReportDto>> GetRateListAsync()
    {
        var dtos = new List<CloseRateReportDto>();
        var services = LazyServiceProvider.GetServices<IAlarmCloseAppService>();

        foreach (var service in services)
        {
            // Services are awaited one after another, so a failing service stops the whole list.
            var dto = await service.GetRateAsync();

            // Null reports are skipped, so the list may hold fewer entries than there are
            // services, or none.
            if (dto != null)
            {
                dtos.Add(dto);
            }
        }

        return new ListResultDto<CloseRateReportDto>(dtos);
    }
}
