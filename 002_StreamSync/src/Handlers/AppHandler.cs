/*
 * Answers two hub commands with a HubDataResponse that copies the request's correlation, user and
 * group ids. The version command reports the running version. The upgrade command returns the
 * update service's result text, or the exception message with a false success flag when the
 * service throws.
 */
using SharedKernel;
using SharedKernel.Application.Commands;
using SharedKernel.Domain.Enums;
using SharedKernel.Common.Requests;
using SharedKernel.Common.Responses;
using StreamSync.Commands;
using StreamSync.Contracts;

namespace StreamSync.Handlers;

public class AppHandler : ICommandHandler<GetVersionCommand>, ICommandHandler<UpgradeCommand>
{
    private readonly IUpdateService _updateService;

    public AppHandler(IUpdateService updateService)
    {
        _updateService = updateService;
    }

    /// <summary>
    /// The work is synchronous, so the response goes back in an already completed task. The
    /// version's ToString text is the payload, and success is the literal true.
    /// </summary>
    public Task<HubDataResponse> HandleAsync(HubDataRequest request, GetVersionCommand command)
    {
        Version version = _updateService.GetVersion();

        return Task.FromResult(new HubDataResponse
            (
                request.CorrelationId,
                request.ForUserId,
                request.UserId,
                request.ForGroupId,
                nameof(GetVersionCommand),
                version.ToString(),

                true
            ));
    }

    /// <summary>
    /// Exceptions from the update service become a failed response instead of reaching the caller.
    /// With UpdateService the download runs after UpgradeAsync returns, so only errors raised
    /// before it starts show up here.
    /// </summary>
    public async Task<HubDataResponse> HandleAsync(HubDataRequest request, UpgradeCommand command)
    {
        try
        {
            string result = await _updateService.UpgradeAsync();

            return new HubDataResponse
            (
                request.CorrelationId,
                request.ForUserId,
                request.UserId,
                request.ForGroupId,
                nameof(UpgradeCommand),
                result,
                true
            );
        }
        catch (Exception ex)
        {
            return new HubDataResponse
            (
                request.CorrelationId,
                request.ForUserId,
                request.UserId,
                request.ForGroupId,
                nameof(UpgradeCommand),
                ex.Message,
                false
            );
        }
    }

}
