/*
 * A close handler for one alarm module, named by Module; the tests show the default and record
 * services routing calls by that name.
 */
using Zalvotia.Ics.AlarmClose.Infos.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.AlarmClose.Infos;

public interface IAlarmCloseAppService : IApplicationService
{
    string Module { get; }

    Task<CloseInfoDto> CloseAsync(Guid id, CloseInfoInputDto input);

    Task<CloseInfoDto> GetAsync(Guid id);

    Task<CloseRateReportDto> GetRateAsync();
}
