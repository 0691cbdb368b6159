/*
 * Period choices numbered from 1, so a zero value is undefined.
 */
namespace SharedKernel.Domain.Enums;

public enum EPeriodType
{
    PreviousYear = 1,
    CustomPeriod = 2
}
