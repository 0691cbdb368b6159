/*
 * An AppException whose StatusCode is 409 instead of the base 500.
 */
namespace SharedKernel.Common.Exceptions;

public class ConflictException(string message, Exception? inner = null) : AppException(message, inner)
{
    public override int StatusCode => 409;
}
