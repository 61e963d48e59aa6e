/*
 * An empty ABP module with no services or configuration of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.AlarmClose;

public class AlarmCloseApplicationContractsModule : AbpModule
{
}
