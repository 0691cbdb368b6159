/*
 * Handles one command type, receiving both the raw hub request and the typed command.
 */
using SharedKernel.Common.Requests;
using SharedKernel.Common.Responses;

namespace StreamSync.Contracts;
public interface ICommandHandler<in TCommand>
{
    Task<HubDataResponse> HandleAsync(
        HubDataRequest request,
        TCommand command);
}
