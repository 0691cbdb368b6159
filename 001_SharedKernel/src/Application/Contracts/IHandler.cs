/*
 * Handler contract: takes a command constrained to ICommand and returns TResponse; the token is
 * optional.
 */
namespace SharedKernel.Application.Contracts
{
    public interface IHandler<TCommand, TResponse> where TCommand : ICommand
    {
        Task<TResponse> HandlerAsync(TCommand command, CancellationToken cancellationToken = default);
    }
}
