/*
 * Calendar modes numbered from 1, so the default value 0 matches no member.
 */
namespace SharedKernel.Domain.Enums;
public enum ECalendarType
{
    ByDay = 1,
    ByDayOfWeek = 2
}
