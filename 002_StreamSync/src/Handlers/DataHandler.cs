/*
 * Runs a query taken from the hub request against the configured PostgreSQL database and returns
 * the rows as JSON. TypeResolver turns the request's DataTransferObject name into a type, and
 * Dapper maps each row onto that type. An unresolved name, a failed query or any other error gives
 * a response with null data and success false; the error is only logged.
 */
using System.Text.Json;
using Dapper;
using Microsoft.Extensions.Logging;
using Npgsql;
using SharedKernel;
using SharedKernel.Application.Commands;
using SharedKernel.Domain.Enums;
using SharedKernel.Common.Requests;
using SharedKernel.Common.Responses;
using StreamSync.Contracts;
using StreamSync.Helpers;
using StreamSync.Services;

namespace StreamSync.Handlers;

public class DataHandler : ICommandHandler<GetDataCommand>
{
    private readonly ILogger<HostedService> _logger;

    public DataHandler(ILogger<HostedService> logger)
    {
        _logger = logger;
    }

    public async Task<HubDataResponse> HandleAsync(HubDataRequest request, GetDataCommand command)
    {
        using NpgsqlConnection db = new NpgsqlConnection(Configuration.ConnectionString);
        await db.OpenAsync();

        string dataJson = string.Empty;

        Type? resolvedType = TypeResolver.ResolveByName(request.DataTransferObject!);

        try
        {
            if (resolvedType is not null)
            {
                // The hub's query only reads: a statement that writes fails like any failing query.
                await db.ExecuteAsync("SET SESSION CHARACTERISTICS AS TRANSACTION READ ONLY");
                var rs = await db.QueryAsync(resolvedType, request.Query!, commandType: System.Data.CommandType.Text);

                // An empty result set serializes to "[]", which is not an empty string, so a query
                // that returns no rows still counts as success.
                dataJson = JsonSerializer.Serialize(rs);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("==Erro DataRequest: " + request.DataTransferObject + " " + ex.Message);
        }

        await db.CloseAsync();

        return new HubDataResponse
            (
                request.CorrelationId,
                request.ForUserId,
                request.UserId,
                request.ForGroupId,
                request.Command,
                string.IsNullOrEmpty(dataJson) ? null : dataJson,
                !string.IsNullOrEmpty(dataJson)
            );
    }
}
