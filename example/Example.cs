/*
 * Hosts the alarm-close module with one in-memory Fire handler. It closes an alarm through the
 * default service, taking the module name and remark from the arguments, reads the remark back
 * through the record service and prints each module's close rate. A UserFriendlyException prints
 * only its message.
 */
#:project ../src/Zalvotia.Ics.AlarmClose.csproj
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.AlarmClose;
using Zalvotia.Ics.AlarmClose.Infos;
using Zalvotia.Ics.AlarmClose.Infos.Dtos;
using Zalvotia.Ics.AlarmClose.Records;

using var application = AbpApplicationFactory.Create<HostModule>();
application.Initialize();
var records = application.ServiceProvider.GetRequiredService<IAlarmCloseRecordAppService>();
var id = Guid.NewGuid();
try
{
    var closed = await application.ServiceProvider.GetRequiredService<IDefaultAlarmCloseAppService>()
        .CloseAsync(args[0], id, new() { Remark = args[1] });
    Console.WriteLine($"closed: {closed.Remark}, read back: {(await records.GetAsync(args[0], id)).Remark}");
    foreach (var report in (await records.GetRateListAsync()).Items)
        Console.WriteLine($"close rate of {report.Module}: {report.Rate:P0}");
}
catch (UserFriendlyException e)
{
    Console.WriteLine(e.Message);
}

[DependsOn(typeof(AlarmCloseApplicationModule))]
class HostModule : AbpModule
{
    /// <summary>
    /// Registered as a singleton, so the close and the read back share one dictionary.
    /// </summary>
    public override void ConfigureServices(ServiceConfigurationContext context) =>
        context.Services.AddSingleton<IAlarmCloseAppService, FireAlarms>();
}

// Keeps the close infos of the fire module's 2 alarms.
class FireAlarms : IAlarmCloseAppService
{
    /// <summary>
    /// Keyed by alarm id; closing an id again overwrites its entry without raising the count.
    /// </summary>
    private readonly Dictionary<Guid, CloseInfoDto> _closed = new();

    public string Module => "Fire";

    public Task<CloseInfoDto> CloseAsync(Guid id, CloseInfoInputDto input) =>
        Task.FromResult(_closed[id] = new CloseInfoDto { Remark = input.Remark });

    public Task<CloseInfoDto> GetAsync(Guid id) => Task.FromResult(_closed[id]);

    public Task<CloseRateReportDto> GetRateAsync() =>
        Task.FromResult(new CloseRateReportDto { Module = Module, Rate = _closed.Count / 2.0 });
}
