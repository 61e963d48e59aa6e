/*
 * Base class for this module's application services; it sets the localization resource and
 * object-mapper context that derived services inherit.
 */
using Zalvotia.Ics.AlarmClose.Localization;
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.AlarmClose;

/* Inherit your application services from this class.
 */
public abstract class AlarmCloseAppService : ApplicationService
{
    protected AlarmCloseAppService()
    {
        LocalizationResource = typeof(AlarmCloseResource);
        ObjectMapperContext = typeof(AlarmCloseApplicationModule);
    }
}
