/*
 * A module's close rate; the example prints 0.5 as 50 %.
 */
namespace Zalvotia.Ics.AlarmClose.Infos.Dtos;

public class CloseRateReportDto
{
    public string Module { get; set; }

    public double Rate { get; set; }
}
