/*
 * A background loop that keeps the hub's token fresh. With no token it tries a login every 30
 * seconds; otherwise it sleeps until 30 minutes before expiry, but at least 5 seconds, then
 * renews. Renewal logs in through LoginHandler and stores the new token in the authorize provider.
 * It then restarts the hub connection if connected, or starts it if not. A one-slot semaphore lets
 * only one renewal run at a time.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using StreamSync.Contracts;
using StreamSync.Handlers;
using StreamSync.Security;

namespace StreamSync.Services;

public sealed class TokenRefreshService : BackgroundService
{
    private static readonly TimeSpan CheckWhenNoToken = TimeSpan.FromSeconds(30);
    private static readonly TimeSpan RefreshSkew = TimeSpan.FromMinutes(30);
    private static readonly TimeSpan MinWait = TimeSpan.FromSeconds(5);
    private static readonly TimeSpan ErrorBackoff = TimeSpan.FromSeconds(30);

    private readonly SemaphoreSlim _refreshLock;
    private readonly IAuthorizeProvider _authorizeProvider;
    private readonly IHubService _hubService;
    private readonly ILogger<TokenRefreshService> _logger;
    private readonly LoginHandler _loginHandler;

    public TokenRefreshService(
        IAuthorizeProvider authorizeProvider,
        IHubService hubService,
        ILogger<TokenRefreshService> logger,
        LoginHandler loginHandler)
    {
        _authorizeProvider = authorizeProvider;
        _hubService = hubService;
        _logger = logger;
        _loginHandler = loginHandler;
        _refreshLock = new SemaphoreSlim(1, 1);
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        while (!stoppingToken.IsCancellationRequested)
        {
            try
            {
                DateTime? expiration = _authorizeProvider.GetTokenExpiration();
                if (expiration is null)
                {
                    await RefreshTokenAsync(stoppingToken);
                    await Task.Delay(CheckWhenNoToken, stoppingToken);
                    continue;
                }

                // Example: an expiry 2 hours away gives a 90-minute wait. An expiry 20 minutes
                // away gives a negative value, which is raised to MinWait.
                TimeSpan waitForNextRefresh = expiration.Value.ToUniversalTime() - DateTime.UtcNow - RefreshSkew;
                if (waitForNextRefresh < MinWait)
                {
                    waitForNextRefresh = MinWait;
                }

                await Task.Delay(waitForNextRefresh, stoppingToken);
                await RefreshTokenAsync(stoppingToken);
            }
            catch (TaskCanceledException)
            {
                break;
            }
            catch (Exception ex)
            {
                _logger.LogError("==Error scheduling token renewal. {Message}", ex.Message);
                await Task.Delay(ErrorBackoff, stoppingToken);
            }
        }
    }

    private async Task RefreshTokenAsync(CancellationToken ct)
    {
        await _refreshLock.WaitAsync(ct);

        try
        {
            DateTime? expiration = _authorizeProvider.GetTokenExpiration();
            if (expiration is not null)
            {
                var remaining = expiration.Value.ToUniversalTime() - DateTime.UtcNow;
                // Returns early only when more than 35 minutes remain. Example: the loop wakes
                // with 30 minutes left; 30 is not above 35, so renewal goes ahead.
                if (remaining > RefreshSkew + TimeSpan.FromMinutes(5))
                {
                    return;
                }
            }

            var tokenDto = await _loginHandler.HandlerAsync(ct);
            // A failed login keeps the old token. Once the old expiration is inside the skew, the
            // next wait is raised to 5 seconds, so retries come about every 5 seconds.
            if (tokenDto is null)
            {
                _logger.LogError("==Failed to renew token: login failed");
                return;
            }

            await _authorizeProvider.LoginAsync(tokenDto);

            // A connected hub is restarted so the new token takes effect; a disconnected one is
            // started instead.
            if (_hubService.IsConnected)
            {
                await _hubService.RestartAsync(ct);
                _logger.LogInformation("==Token renewed and connection restarted.");
                return;
            }

            await _hubService.StartAsync(ct);
            _logger.LogInformation("==Token renewed. Disconnected, restarting supervisor to apply new token when possible.");
        }
        catch (TaskCanceledException)
        {
        }
        catch (Exception ex)
        {
            _logger.LogError("==Error renewing token. {Message}", ex.Message);
        }
        finally
        {
            _refreshLock.Release();
        }
    }
}
