/*
 * Unit-of-work contract with one cancellable commit that returns a bool.
 */
namespace SharedKernel.Application.Contracts;
public interface IUnitOfWork
{
    Task<bool> CommitAsync(CancellationToken cancellationToken = default);
}
