/*
 * Process step kinds as short; Start is 1 and Finish is 8.
 */
namespace SharedKernel.Domain.Enums;

public enum EProcessType : short
{
    None = 0,

    Start = 1,
    Task,
    Search,
    Data,

    Warning,
    Error,
    Info,

    Finish
}
