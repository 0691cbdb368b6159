/*
 * Maps a request's command name to a command type, creates a default instance of it, resolves the
 * matching ICommandHandler<T> from the service provider and calls its HandleAsync by reflection. A
 * name that matches no type and a type with no registered handler both produce a bare response
 * echoing the request's routing fields.
 */
using SharedKernel.Application.Commands;
using SharedKernel.Common.Requests;
using SharedKernel.Common.Responses;
using StreamSync.Commands;
using StreamSync.Contracts;

namespace StreamSync.Dispatcher;

public class CommandDispatcher(IServiceProvider provider) : ICommandDispatcher
{
    private readonly IServiceProvider _provider = provider;

    public async Task<HubDataResponse> DispatchAsync(HubDataRequest request)
    {
        // Names must match these type names exactly, for example "UpgradeCommand"; any other
        // string falls to null.
        Type? commandType = request.Command switch
        {
            nameof(GetVersionCommand) => typeof(GetVersionCommand),
            nameof(GetDataCommand) => typeof(GetDataCommand),
            nameof(UpgradeCommand) => typeof(UpgradeCommand),
            _ => null
        };

        if (commandType == null)
        {
            // Unknown commands get an empty payload that echoes the correlation id and routing
            // fields, rather than an exception.
            return new(
                request.CorrelationId,
                request.ForUserId,
                request.UserId,
                request.ForGroupId,
                request.Command);
        }

        // resolve o payload
        var commandInstance = Activator.CreateInstance(commandType);

        // resolve handler genérico <TCommand>
        var handlerType = typeof(ICommandHandler<>).MakeGenericType(commandType);
        // GetService returns null rather than throwing when nothing is registered for the handler
        // type, which the following check relies on.
        var handler = _provider.GetService(handlerType);

        if (handler == null)
        {
            return new(
                request.CorrelationId,
                request.ForUserId,
                request.UserId,
                request.ForGroupId,
                request.Command);
        }

        // invoke dinâmico
        var method = handlerType
            .GetMethod("HandleAsync")!;

        // The command instance holds only default values, so request data reaches the handler
        // through the request argument; Invoke returns object, which is cast back before awaiting.
        return await ((Task<HubDataResponse>)method.Invoke(handler, [request, commandInstance])!).ConfigureAwait(false);
    }
}
