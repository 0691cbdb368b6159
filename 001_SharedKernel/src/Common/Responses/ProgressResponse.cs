/*
 * Reports one progress step with its index, value, process type, message, elapsed milliseconds and
 * outcome.
 */
using SharedKernel.Domain.Enums;

namespace SharedKernel.Common.Responses;

public record ProgressResponse(int Index, double Value, EProcessType ProcessType,
    string Message, double MillisecondsTime, bool IsSuccess);
