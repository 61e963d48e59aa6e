/*
 * Boots the application module with two fake handlers, Fire and Gas. The tests check that the
 * default and record services route calls by module name, list rates without null reports, and
 * turn unknown names into UserFriendlyException. TestHandler puts its module name before the
 * remark, so each result shows which handler ran.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Xunit;
using Zalvotia.Ics.AlarmClose.Infos;
using Zalvotia.Ics.AlarmClose.Infos.Dtos;
using Zalvotia.Ics.AlarmClose.Records;

namespace Zalvotia.Ics.AlarmClose.Tests;

[DependsOn(typeof(AlarmCloseApplicationModule))]
public class TestModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddSingleton<IAlarmCloseAppService>(new TestHandler("Fire", new()));
        // Gas reports a null rate, so the rate list test expects only Fire's report.
        context.Services.AddSingleton<IAlarmCloseAppService>(new TestHandler("Gas", null));
    }
}

public record TestHandler(string Module, CloseRateReportDto Rate) : IAlarmCloseAppService
{
    /// <summary>
    /// For module Gas and remark "!", this gives "Gas!".
    /// </summary>
    public Task<CloseInfoDto> CloseAsync(Guid id, CloseInfoInputDto input) => Task.FromResult(new CloseInfoDto { Remark = Module + input.Remark });

    /// <summary>
    /// Get closes with an empty input whose Remark is null, and "Gas" + null is just "Gas", which
    /// the get assertions expect.
    /// </summary>
    public Task<CloseInfoDto> GetAsync(Guid id) => CloseAsync(id, new());

    public Task<CloseRateReportDto> GetRateAsync() => Task.FromResult(Rate);
}

public class AlarmCloseTests
{
    private readonly IDefaultAlarmCloseAppService _default;
    private readonly IAlarmCloseRecordAppService _record;

    public AlarmCloseTests()
    {
        // xUnit creates a new class instance for each test, so every test boots its own
        // application and handlers.
        var application = AbpApplicationFactory.Create<TestModule>();
        application.Initialize();
        var services = application.ServiceProvider;
        _default = services.GetRequiredService<IDefaultAlarmCloseAppService>();
        _record = services.GetRequiredService<IAlarmCloseRecordAppService>();
    }

    [Fact]
    public void Start_registers_both_services() => Assert.IsType<AlarmCloseRecordAppService>(_record);

    [Fact]
    public async Task Close_and_get_go_to_the_named_module()
    {
        Assert.Equal("Gas!", (await _default.CloseAsync("Gas", default, new() { Remark = "!" })).Remark);
        Assert.Equal("Gas!", (await _record.CloseAsync("Gas", default, new() { Remark = "!" })).Remark);
        Assert.Equal("Gas", (await _default.GetAsync("Gas", default)).Remark);
        Assert.Equal("Gas", (await _record.GetAsync("Gas", default)).Remark);
    }

    [Fact]
    public async Task Rate_list_leaves_out_null_reports() => Assert.Single((await _record.GetRateListAsync()).Items);

    [Fact]
    public async Task Unknown_module_is_a_user_friendly_error()
    {
        // Lower-case "fire" does not match the "Fire" handler, so the name lookup is
        // case-sensitive.
        await Assert.ThrowsAsync<UserFriendlyException>(() => _default.GetAsync("fire", default));
        // A null module name fails the same way.
        await Assert.ThrowsAsync<UserFriendlyException>(() => _record.CloseAsync(null, default, null));
    }
}
