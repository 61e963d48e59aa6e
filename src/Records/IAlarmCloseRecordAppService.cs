/*
 * Offers the same module-routed close and get as the default service, plus a list of the handlers'
 * close rates; the tests show that null reports are left out.
 */
using Zalvotia.Ics.AlarmClose.Infos.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.AlarmClose.Records;

public interface IAlarmCloseRecordAppService : IApplicationService
{
    Task<CloseInfoDto> CloseAsync(string module, Guid id, CloseInfoInputDto input);

    Task<CloseInfoDto> GetAsync(string module, Guid id);

    Task<ListResultDto<CloseRateReportDto>> GetRateListAsync();
}
