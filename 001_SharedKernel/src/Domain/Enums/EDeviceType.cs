/*
 * Device platform codes stored as short, each value fixed explicitly from 0 to 9.
 */
namespace SharedKernel.Domain.Enums;

public enum EDeviceType : short
{
    Unknown = 0,
    Android = 1,
    MacOS = 2,
    iOS = 3,
    iPadOS = 4,
    Linux = 5,
    Windows = 6,
    Browser = 7,
    Control360 = 8,
    Other = 9
}
