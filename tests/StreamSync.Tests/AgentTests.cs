/*
 * Runs the agent in two ways. AgentProcessTests starts the built executable as a child process,
 * gathers its standard output in a locked StringBuilder, and polls that text for startup,
 * single-instance and shutdown lines. HubServiceTests hosts a SignalR server on a free local port.
 * Its RecordingHub writes each agent call, with its method name, to a channel. The test runs
 * HubService against that server and reads the channel in order: the announcement, then a
 * correlated reply, then nothing after a stop.
 */
using System.Diagnostics;
using System.Text;
using System.Threading.Channels;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using SharedKernel;
using SharedKernel.Common.Requests;
using SharedKernel.Common.Responses;
using StreamSync.DTOs;
using StreamSync.Handlers;
using StreamSync.Security;
using StreamSync.Services;

namespace StreamSync.Tests;

public class AgentProcessTests
{
    /// <summary>
    /// The agent's own build output, for the same configuration as these tests.
    /// </summary>
    private static readonly string AgentDirectory = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory,
        "..", "..", "..", "..", "..", "002_StreamSync", "bin", new DirectoryInfo(AppContext.BaseDirectory).Parent!.Name, "net10.0"));

    private static Process StartAgent(StringBuilder output)
    {
        var agent = new Process
        {
            StartInfo = new ProcessStartInfo(Path.Combine(AgentDirectory, "StreamSync360"))
            {
                WorkingDirectory = AgentDirectory,
                RedirectStandardOutput = true,
                UseShellExecute = false
            }
        };
        // Lines arrive on another thread, so each append locks the same builder that Read locks. A
        // null Data at the end of the stream only adds an empty line.
        agent.OutputDataReceived += (_, line) => { lock (output) output.AppendLine(line.Data); };
        agent.Start();
        agent.BeginOutputReadLine();
        return agent;
    }

    private static async Task WaitFor(StringBuilder output, string text)
    {
        // At most 150 polls of 100 ms each, about 15 seconds in all. If the text never came, the
        // Assert.Contains after the loop fails and shows the whole log.
        for (int i = 0; i < 150 && !Contains(output, text); i++)
            await Task.Delay(100);
        Assert.Contains(text, Read(output));
    }

    private static bool Contains(StringBuilder output, string text) => Read(output).Contains(text);

    private static string Read(StringBuilder output)
    {
        lock (output) return output.ToString();
    }

    [Fact]
    public async Task Agent_starts_from_its_settings_refuses_a_second_instance_and_logs_its_close()
    {
        var output = new StringBuilder();
        using Process agent = StartAgent(output);
        await WaitFor(output, "Application started");

        string log = Read(output);
        Assert.Contains($"==Getting Started, StreamSync360 v{typeof(UpdateService).Assembly.GetName().Version}", log);
        Assert.Contains("==Internet Online", log);
        Assert.Contains("==Language", log);
        // No platform answers on localhost:5005 in the tests, so the login fails and its exception is logged whole.
        Assert.Contains("System.Net.Http.HttpRequestException", log);

        var secondOutput = new StringBuilder();
        using Process second = StartAgent(secondOutput);
        // A second process started while the first still runs must end by itself within 15
        // seconds, with exit code 0 and without printing its startup banner.
        Assert.True(second.WaitForExit(15_000));
        Assert.Equal(0, second.ExitCode);
        Assert.DoesNotContain("==Getting Started", Read(secondOutput));

        // Sending SIGTERM through the kill command lets the host shut down gracefully, so the
        // closing line gets logged. This step needs a Unix-like system.
        Process.Start("kill", ["-TERM", agent.Id.ToString()]).WaitForExit();
        Assert.True(agent.WaitForExit(15_000));
        // The closing line is awaited rather than read at once, because WaitForExit with a timeout
        // does not wait for the last redirected output.
        await WaitFor(output, "==StreamSync360 Closed");
    }
}

/// <summary>
/// The agent's HubService against a SignalR hub of the test's own, with the MessagePack protocol.
/// </summary>
public class HubServiceTests
{
    public class RecordingHub(Channel<(string Method, HubDataResponse Reply)> replies) : Hub
    {
        public Task ExecuteResponseByGroup(HubDataResponse reply) => replies.Writer.WriteAsync((nameof(ExecuteResponseByGroup), reply)).AsTask();
        public Task ExecuteResponseByClient(HubDataResponse reply) => replies.Writer.WriteAsync((nameof(ExecuteResponseByClient), reply)).AsTask();
    }

    [Fact]
    public async Task Agent_connects_with_its_token_announces_its_version_and_answers_a_request()
    {
        var replies = Channel.CreateUnbounded<(string, HubDataResponse)>();
        var builder = WebApplication.CreateSlimBuilder();
        // Port 0 lets the system choose a free port. server.Urls holds the real address only after
        // StartAsync.
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        builder.Logging.ClearProviders();
        builder.Services.AddSingleton(replies);
        builder.Services.AddSignalR().AddMessagePackProtocol();
        await using WebApplication server = builder.Build();
        string? sentToken = null;
        // ??= keeps the first Authorization value seen, so later requests cannot overwrite what
        // the first one carried.
        server.Use((context, next) => { sentToken ??= context.Request.Headers.Authorization; return next(context); });
        server.MapHub<RecordingHub>("/hub");
        await server.StartAsync();

        // These Configuration members are static and outlive the test. The assembly runs its tests
        // one at a time, so no other test changes them midway.
        Configuration.HubUrl = server.Urls.First() + "/hub";
        Configuration.HubIdenty = "agent-local";
        string token = TestJwt.Make("{\"sub\":\"agent-local\"}");
        var provider = new AuthorizeProvider(new HttpClient());
        await provider.LoginAsync(new TokenDTO(token, DateTime.UtcNow.AddHours(1)));
        var hubService = new HubService(provider, DispatcherTests.BuildDispatcher(), NullLogger<HostedService>.Instance,
            new LoginHandler(new HttpClient()));
        using var cts = new CancellationTokenSource();
        await hubService.StartAsync(cts.Token);

        // The agent speaks first, without being asked: it sends its version to the group.
        var (method, announcement) = await replies.Reader.ReadAsync().AsTask().WaitAsync(TimeSpan.FromSeconds(15));
        Assert.Equal(("ExecuteResponseByGroup", "GetVersionCommand", true), (method, announcement.Command, announcement.IsSuccess));
        Assert.Equal($"Bearer {token}", sentToken);

        var request = new HubDataRequest("platform", "", "", "GetVersionCommand", "", "") { CorrelationId = "c-9" };
        // ReceivingRequest is the client method the agent handles. Its answer must come back
        // through ExecuteResponseByClient, carrying correlation id c-9.
        await server.Services.GetRequiredService<IHubContext<RecordingHub>>().Clients.All.SendAsync("ReceivingRequest", request);

        var (replyMethod, reply) = await replies.Reader.ReadAsync().AsTask().WaitAsync(TimeSpan.FromSeconds(15));
        Assert.Equal(("ExecuteResponseByClient", "c-9"), (replyMethod, reply.CorrelationId));
        Assert.Equal(announcement.DataJson, reply.DataJson);

        // A stop whose token is not cancelled stays stopped: no new connection and no new announcement.
        await hubService.StopAsync(CancellationToken.None);
        // Three seconds in which a reconnect or a new announcement would show up if the stop did
        // not hold.
        await Task.Delay(TimeSpan.FromSeconds(3));
        Assert.False(hubService.IsConnected);
        Assert.False(replies.Reader.TryRead(out _));
        cts.Cancel();
    }
}
