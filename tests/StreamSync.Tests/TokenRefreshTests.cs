/*
 * Tests that the token refresh service renews a login token close to expiry and restarts the hub
 * connection, and leaves a token with hours to run untouched. Each test logs the provider in with
 * a first token of a chosen lifetime, wires the service to a recording hub and a fake login
 * endpoint, starts it, then checks for a restart and a login request.
 */
using Microsoft.Extensions.Logging.Abstractions;
using StreamSync.Contracts;
using StreamSync.DTOs;
using StreamSync.Handlers;
using StreamSync.Security;
using StreamSync.Services;

namespace StreamSync.Tests;

public class TokenRefreshServiceTests
{
    private sealed class RecordingHubService : IHubService
    {
        /// <summary>
        /// Completed by the first restart. Continuations run asynchronously, so the awaiting test
        /// does not resume inline inside the service's RestartAsync call, and TrySetResult keeps
        /// later restarts from throwing.
        /// </summary>
        public TaskCompletionSource Restarted { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);
        public bool IsConnected => true;
        public Task StartAsync(CancellationToken cancellationToken) => Task.CompletedTask;
        public Task StopAsync(CancellationToken cancellationToken) => Task.CompletedTask;
        public Task RestartAsync(CancellationToken cancellationToken)
        {
            Restarted.TrySetResult();
            return Task.CompletedTask;
        }
    }

    private static readonly string RenewedToken = TestJwt.Make("{\"sub\":\"renewed\"}");

    private static async Task<(AuthorizeProvider Provider, RecordingHubService Hub, FakeHttpHandler Login)> Start(TimeSpan tokenLifetime, CancellationToken ct)
    {
        // Every login request is answered with the renewed token, valid for eight hours.
        var login = new FakeHttpHandler(_ => FakeHttpHandler.LoginAnswer(RenewedToken, DateTime.UtcNow.AddHours(8)));
        var provider = new AuthorizeProvider(new HttpClient());
        await provider.LoginAsync(new TokenDTO(TestJwt.Make("{\"sub\":\"first\"}"), DateTime.UtcNow.Add(tokenLifetime)));
        var hub = new RecordingHubService();
        var service = new TokenRefreshService(provider, hub, NullLogger<TokenRefreshService>.Instance,
            new LoginHandler(new HttpClient(login) { BaseAddress = new Uri("https://localhost:5005/") }));
        await service.StartAsync(ct);
        return (provider, hub, login);
    }

    [Fact]
    public async Task Token_near_its_expiry_is_renewed_and_the_connection_restarted()
    {
        using var cts = new CancellationTokenSource();
        var (provider, hub, login) = await Start(TimeSpan.FromMinutes(30), cts.Token);

        // Throws a TimeoutException, failing the test, if no restart happens within 15 seconds.
        await hub.Restarted.Task.WaitAsync(TimeSpan.FromSeconds(15));
        cts.Cancel();

        Assert.Single(login.Bodies);
        Assert.Equal(RenewedToken, provider.GetAuthenticatedToken());
    }

    [Fact]
    public async Task Token_far_from_its_expiry_is_left_alone()
    {
        using var cts = new CancellationTokenSource();
        var (provider, hub, login) = await Start(TimeSpan.FromHours(2), cts.Token);

        // Gives the service six seconds in which it could act; the checks below require no login
        // request, no restart and the first token still in place.
        await Task.Delay(TimeSpan.FromSeconds(6));
        cts.Cancel();

        Assert.Empty(login.Bodies);
        Assert.False(hub.Restarted.Task.IsCompleted);
        Assert.NotEqual(RenewedToken, provider.GetAuthenticatedToken());
    }
}
