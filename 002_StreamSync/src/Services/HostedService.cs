/*
 * Runs once at host start-up. If another process with the same name is already running, it ends
 * the whole process. Otherwise it logs the version, network state and culture, then logs in and
 * starts the hub connection. The token is passed to the authorize provider before the hub starts,
 * because the hub reads its access token from that provider. A start-up error is logged rather
 * than rethrown and followed by a five-second wait.
 */
using System.Diagnostics;
using System.Globalization;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using StreamSync.DTOs;
using StreamSync.Handlers;
using StreamSync.Helpers;
using StreamSync.Contracts;
using StreamSync.Security;

namespace StreamSync.Services
{
    public sealed class HostedService : IHostedService
    {
        private readonly IAuthorizeProvider _authorizeProvider;
        private readonly IHubService _hubService;
        private readonly IUpdateService _updateService;
        private readonly ILogger<HostedService> _logger;
        private readonly LoginHandler _loginHandler;

        public HostedService(IAuthorizeProvider authorizeProvider, IHubService hubService, IUpdateService updateService, ILogger<HostedService> logger, LoginHandler loginHandler)
        {
            _authorizeProvider = authorizeProvider;
            _hubService = hubService;
            _updateService = updateService;
            _logger = logger;
            _loginHandler = loginHandler;
        }

        public async Task StartAsync(CancellationToken cancellationToken)
        {
            try
            {
                var currentProcessName = Process.GetCurrentProcess().ProcessName;
                // The list includes the current process, so any count other than 1 means another
                // copy is running, and Environment.Exit(0) ends this one.
                if (Process.GetProcessesByName(currentProcessName).Length != 1)
                {
                    Environment.Exit(0);
                    return;
                }

                _logger.LogInformation("==Getting Started, StreamSync360 v{version}", _updateService.GetVersion());
                _logger.LogInformation(NetworkHelper.ConnectionState() ? "==Internet Online" : "==Internet Offline");
                _logger.LogInformation("==Language {lang}", CultureInfo.CurrentCulture.Name);

                // A null token means login failed; this service then returns without starting the
                // hub, and the host keeps running.
                TokenDTO? token = await _loginHandler.HandlerAsync(cancellationToken);
                if (token is null)
                {
                    _logger.LogError("==Authentication Failed");
                    return;
                }

                // Must come before the hub starts, because the hub's AccessTokenProvider reads the
                // token from the authorize provider.
                await _authorizeProvider.LoginAsync(token);
                await _hubService.StartAsync(cancellationToken);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "==Error starting StreamSync360. {Message}", ex.Message);
                await Task.Delay(5000, cancellationToken);
            }
        }

        /// <summary>
        /// Only logs; the hub connection is not stopped here.
        /// </summary>
        public Task StopAsync(CancellationToken cancellationToken)
        {
            _logger.LogWarning("==StreamSync360 Closed");
            return Task.CompletedTask;
        }
    }
}
