/*
 * Routes an incoming hub request to a handler and returns its response.
 */
using SharedKernel.Common.Requests;
using SharedKernel.Common.Responses;

namespace StreamSync.Contracts;
public interface ICommandDispatcher
{
    Task<HubDataResponse> DispatchAsync(HubDataRequest request);
}
