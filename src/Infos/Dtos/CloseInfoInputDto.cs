/*
 * Input for closing an alarm, holding just the remark to record.
 */
namespace Zalvotia.Ics.AlarmClose.Infos.Dtos;

public class CloseInfoInputDto
{
    public string Remark { get; set; }
}
