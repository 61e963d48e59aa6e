/*
 * An empty class with no members, used only as a type.
 */
namespace Zalvotia.Ics.AlarmClose.Localization;

public class AlarmCloseResource
{
}
