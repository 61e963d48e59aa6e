/*
 * Closes and reads alarms by passing them to the handler whose Module matches; the tests expect a
 * UserFriendlyException for an unknown name.
 */
using Zalvotia.Ics.AlarmClose.Infos.Dtos;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.AlarmClose.Infos;

public interface IDefaultAlarmCloseAppService : IApplicationService
{
    Task<CloseInfoDto> CloseAsync(string module, Guid id, CloseInfoInputDto input);

    Task<CloseInfoDto> GetAsync(string module, Guid id);
}
