/*
 * Checks how the command dispatcher routes HubDataRequests to handlers and what it answers, and
 * checks the JSON round trip of a failed Response.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using SharedKernel.Application.Commands;
using SharedKernel.Common.Requests;
using SharedKernel.Common.Responses;
using StreamSync.Commands;
using StreamSync.Contracts;
using StreamSync.Dispatcher;
using StreamSync.DTOs;
using StreamSync.Handlers;
using StreamSync.Services;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StreamSync.Tests;

/// <summary>
/// The assembly attribute above makes all test classes run one after another. This matters because
/// tests set static Configuration values and start processes and servers.
/// </summary>
public class DispatcherTests
{
    /// <summary>
    /// The dispatcher with the handlers registered as Program.cs registers them.
    /// </summary>
    internal static ICommandDispatcher BuildDispatcher()
    {
        var services = new ServiceCollection();
        services.AddLogging();
        services.AddScoped<IUpdateService, UpdateService>();
        services.AddSingleton<ICommandDispatcher, CommandDispatcher>();
        services.AddTransient<ICommandHandler<GetDataCommand>, DataHandler>();
        services.AddTransient<ICommandHandler<GetVersionCommand>, AppHandler>();
        // AppHandler serves both GetVersionCommand and UpgradeCommand.
        services.AddTransient<ICommandHandler<UpgradeCommand>, AppHandler>();
        return services.BuildServiceProvider().GetRequiredService<ICommandDispatcher>();
    }

    private static HubDataRequest Request(string command) =>
        new("hub-user", "agent", "group", command, string.Empty, string.Empty) { CorrelationId = "c-1" };

    [Fact]
    public async Task GetVersionCommand_is_answered_with_the_agent_version()
    {
        HubDataResponse reply = await BuildDispatcher().DispatchAsync(Request("GetVersionCommand"));

        Assert.True(reply.IsSuccess);
        Assert.Equal("c-1", reply.CorrelationId);
        // The reply's UserId is the request's second argument and its ForUserId the first, so the
        // answer goes back to the sender.
        Assert.Equal(typeof(UpdateService).Assembly.GetName().Version!.ToString(), reply.DataJson);
        Assert.Equal("agent", reply.UserId);
        Assert.Equal("hub-user", reply.ForUserId);
    }

    [Fact]
    public async Task Unknown_command_gets_the_empty_reply_echoing_the_routing_fields()
    {
        HubDataResponse reply = await BuildDispatcher().DispatchAsync(Request("NoSuchCommand"));

        Assert.False(reply.IsSuccess);
        // When no handler exists, the reply is unsuccessful and DataJson is an empty string rather
        // than null.
        Assert.Equal(string.Empty, reply.DataJson);
        Assert.Equal("NoSuchCommand", reply.Command);
        Assert.Equal(("agent", "hub-user", "group"), (reply.UserId, reply.ForUserId, reply.ForGroupId));
    }

    [Fact]
    public async Task Failed_response_leaves_out_null_fields_and_reads_back_as_LoginHandler_reads_it()
    {
        string json = JsonSerializer.Serialize(Response<TokenDTO>.NotFound("Unauthorized"), JsonSerializerOptions.Web);

        // The trailing quote singles out the message key, since messageKey itself contains the
        // word message. Both null fields must be left out.
        Assert.DoesNotContain("message\"", json);
        Assert.DoesNotContain("validations", json);

        using var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
        // ReadFromJsonAsync uses the web defaults and the JsonConstructor, so the absent message
        // and validations come back null.
        var read = await content.ReadFromJsonAsync<Response<TokenDTO>>();

        Assert.NotNull(read);
        Assert.False(read.IsSuccess);
        Assert.Null(read.Data);
        Assert.Equal("Unauthorized", read.MessageKey);
    }
}
