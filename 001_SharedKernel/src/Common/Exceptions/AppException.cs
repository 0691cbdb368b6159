/*
 * Abstract base exception whose status code is 500 unless a subclass overrides it.
 */
namespace SharedKernel.Common.Exceptions;

public abstract class AppException(string message, Exception? inner = null) : Exception(message, inner)
{
    public virtual int StatusCode => 500;
}
