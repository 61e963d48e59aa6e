/*
 * Close info returned for an alarm, carrying only its remark text.
 */
namespace Zalvotia.Ics.AlarmClose.Infos.Dtos;

public class CloseInfoDto
{
    public string Remark { get; set; }
}
