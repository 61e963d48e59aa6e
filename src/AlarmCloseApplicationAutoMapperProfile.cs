/*
 * AutoMapper profile, found by the module's assembly scan, defining no mappings.
 */
using AutoMapper;

namespace Zalvotia.Ics.AlarmClose;

public class AlarmCloseApplicationAutoMapperProfile : Profile
{
    public AlarmCloseApplicationAutoMapperProfile()
    {
    }
}
