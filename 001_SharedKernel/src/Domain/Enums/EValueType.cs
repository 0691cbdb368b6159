/*
 * Value kinds as short, numbered explicitly 0 to 6, so the default is Text.
 */
namespace SharedKernel.Domain.Enums;

public enum EValueType : short
{
    Text = 0,
    Numeric = 1,
    Decimal = 2,
    Double = 3,
    Boolean = 4,
    DateTime = 5,
    Enums = 6
}
