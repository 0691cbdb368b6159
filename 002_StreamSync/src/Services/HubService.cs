/*
 * Keeps one SignalR connection to Configuration.HubUrl alive and answers server requests through
 * the command dispatcher. StartAsync creates the connection and launches a background supervisor,
 * which checks every 10 seconds while connected. When disconnected, the supervisor logs in if
 * needed, replaces a connection stuck in Connecting or Reconnecting, starts it, and waits 1, 2, 4
 * and so on up to 30 seconds between failed attempts. The Closed event restarts the supervisor,
 * StopAsync disposes the connection and cancels the supervisor, and RestartAsync forces a stop and
 * start. Every change to _hubConnection happens while _connLock is held.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging;
using SharedKernel;
using SharedKernel.Common.Requests;
using SharedKernel.Common.Responses;
using StreamSync.Contracts;
using StreamSync.Handlers;
using StreamSync.Security;

namespace StreamSync.Services
{
    public sealed class HubService : IHubService
    {
        private readonly IAuthorizeProvider _authorizeProvider;
        private readonly ICommandDispatcher _commandDispatcher;
        private readonly ILogger<HostedService> _logger;
        private readonly LoginHandler _loginHandler;

        /// <summary>
        /// Null whenever no connection exists; EnsureHubConnectionCreated builds a new one on
        /// demand.
        /// </summary>
        private HubConnection? _hubConnection;

        /// <summary>
        /// A count of 1 makes this an async mutex. It is not reentrant, so code that holds it must
        /// not call StartAsync, StopAsync or RestartAsync.
        /// </summary>
        private readonly SemaphoreSlim _connLock;

        // Estado do supervisor
        private volatile bool _everConnected = false;
        /// <summary>
        /// Volatile because the supervisor reads these on a pool thread while other methods write
        /// them. _everConnected picks between the "reconnect" warning and the first "connecting"
        /// message.
        /// </summary>
        private volatile bool _loggedDisconnectedPhase = false; // evita logar “reconnecting” repetidamente

        // Task supervisora
        private Task? _supervisorTask;
        private CancellationTokenSource? _supervisorCts;
        /// <summary>
        /// Kept so that RestartSupervisorAsync can link a new supervisor to the same host token as
        /// the last one.
        /// </summary>
        private CancellationToken _supervisorHostToken;

        public HubService(IAuthorizeProvider authorizeProvider, ICommandDispatcher commandDispatcher, ILogger<HostedService> logger, LoginHandler loginHandler)
        {
            _authorizeProvider = authorizeProvider;
            _commandDispatcher = commandDispatcher;
            _logger = logger;
            _loginHandler = loginHandler;
            _connLock = new SemaphoreSlim(1, 1);
        }

        /// <summary>
        /// Read without the lock, so the result is a snapshot that may already be stale.
        /// </summary>
        public bool IsConnected => _hubConnection is not null && _hubConnection.State == HubConnectionState.Connected;

        /// <summary>
        /// A second call keeps the existing connection and, if the supervisor is still running,
        /// does not add another.
        /// </summary>
        public async Task StartAsync(CancellationToken cancellationToken)
        {
            await _connLock.WaitAsync(cancellationToken);
            try
            {
                EnsureHubConnectionCreated();
                StartSupervisorLoop(cancellationToken);
            }
            finally
            {
                _connLock.Release();
            }
        }

        public async Task StopAsync(CancellationToken cancellationToken)
        {
            await _connLock.WaitAsync(cancellationToken);
            try
            {
                // Stopping disposes the connection and cancels the supervisor; nothing reconnects
                // until StartAsync or RestartAsync.
                if (_hubConnection is null) return;

                try
                {
                    // If stopping throws, the finally block still disposes and clears everything,
                    // and the outer catch logs the error.
                    await _hubConnection.StopAsync(cancellationToken);
                }
                finally
                {
                    // Dispor a conexão antiga
                    await _hubConnection.DisposeAsync();
                    _hubConnection = null;

                    // Cancelar supervisor atual (se existir)
                    _supervisorCts?.Cancel();
                    _supervisorCts?.Dispose();
                    // Clearing the source is what stops a restart. Closed fires during StopAsync,
                    // and its RestartSupervisorAsync waits for this lock and then finds
                    // _supervisorCts null.
                    _supervisorCts = null;
                    _supervisorTask = null;

                    // Reset de estados de log
                    _everConnected = false;
                    _loggedDisconnectedPhase = false;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("==Erro ao parar hub. {Message}", ex.Message);
            }
            finally
            {
                _connLock.Release();
            }
        }


        /// <summary>
        /// With no connection this behaves like StartAsync. Otherwise the existing connection
        /// object is stopped and started again, so the handlers registered on it stay in place.
        /// </summary>
        public async Task RestartAsync(CancellationToken cancellationToken)
        {
            await _connLock.WaitAsync(cancellationToken);
            try
            {
                // Se não existe conexão, cria e sobe o supervisor
                if (_hubConnection is null)
                {
                    EnsureHubConnectionCreated();
                    StartSupervisorLoop(cancellationToken);
                    return;
                }

                // These three states are stopped first; a Disconnected connection goes straight to
                // the token check and start.
                if (_hubConnection.State is HubConnectionState.Connected
                                          or HubConnectionState.Connecting
                                          or HubConnectionState.Reconnecting)
                {
                    await _hubConnection.StopAsync(cancellationToken);
                }

                await EnsureValidTokenAsync(cancellationToken);
                await _hubConnection.StartAsync(cancellationToken);

                // Resetting the flags means a later disconnection is logged as a new phase, with
                // the "reconnect" wording.
                if (IsConnected)
                {
                    _everConnected = true;
                    _loggedDisconnectedPhase = false;
                    await NotifyStateAsync();
                    _logger.LogInformation("==Sync360 restarted successfully.");
                }

                // Keeps a running supervisor, or starts a new one if the last one had ended.
                StartSupervisorLoop(cancellationToken);
            }
            catch (Exception ex)
            {
                _logger.LogError("==Error restarting Sync360. {Message}", ex.Message);
            }
            finally
            {
                _connLock.Release();
            }
        }


        /// <summary>
        /// Called once for each newly built connection, so handlers are never registered twice on
        /// one connection. The lambdas read the _hubConnection field at reply time rather than
        /// holding the connection they were registered on.
        /// </summary>
        private void RegisterHandlers()
        {
            if (_hubConnection is null)
                return;

            // A "ReceivingRequest" result goes back through "ExecuteResponseByClient", while
            // "RequestData" below replies through "SubmitData". On error the failure is only
            // logged and no reply is sent.
            _hubConnection.On<HubDataRequest>("ReceivingRequest", async request =>
            {
                try
                {
                    var result = await _commandDispatcher.DispatchAsync(request);
                    await _hubConnection.InvokeAsync("ExecuteResponseByClient", result);
                }
                catch (Exception ex)
                {
                    _logger.LogError("==Error executing command: {cmd}. {Message}", request.Command, ex.Message);
                }
            });

            _hubConnection.On<HubDataRequest>("RequestData", async request =>
            {
                try
                {
                    var result = await _commandDispatcher.DispatchAsync(request);
                    await _hubConnection.InvokeAsync("SubmitData", result);
                }
                catch (Exception ex)
                {
                    _logger.LogError("==Error executing command: {cmd}. {Message}", request.Command, ex.Message);
                }
            });
        }

        /// <summary>
        /// Dispatches a GetVersionCommand request built from HubIdenty and sends the result to
        /// "ExecuteResponseByGroup". Errors are logged and swallowed, so a failed notice does not
        /// undo a successful connect.
        /// </summary>
        public async Task NotifyStateAsync()
        {
            try
            {
                if (_hubConnection is null)
                    return;

                var request = new HubDataRequest(
                    Configuration.HubIdenty,
                    "AllUser",
                    Configuration.HubIdenty,
                    "GetVersionCommand",
                    string.Empty,
                    string.Empty
                );

                var reqData = await _commandDispatcher.DispatchAsync(request);
                await _hubConnection.InvokeAsync("ExecuteResponseByGroup", reqData);
            }
            catch (Exception ex)
            {
                _logger.LogError("==Error reporting status. {Message}", ex.Message);
            }
        }

        // ========= Supervisor task (mantém conexão viva) =========

        private void StartSupervisorLoop(CancellationToken cancellationToken)
        {
            // Se já tem supervisor rodando, não duplica
            if (_supervisorTask is not null && !_supervisorTask.IsCompleted)
                return;

            // Recria o CTS vinculado ao CT do host
            _supervisorHostToken = cancellationToken;
            // The early return above ensures that the source disposed here belongs to a supervisor
            // that has already finished.
            _supervisorCts?.Dispose();
            // The loop ends when either the host token or this source is cancelled.
            _supervisorCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            var supervisorToken = _supervisorCts.Token;

            // Passing the token to Task.Run means the loop never starts if the token is already
            // cancelled.
            _supervisorTask = Task.Run(() => EnsureConnectedForeverAsync(supervisorToken), supervisorToken);
        }

        /// <summary>
        /// Runs from the Closed event. The new supervisor is linked to the same host token as the
        /// last one, and none starts after StopAsync.
        /// </summary>
        private async Task RestartSupervisorAsync()
        {
            try
            {
                // The Closed event supplies no token, so the wait cannot be cancelled.
                await _connLock.WaitAsync(CancellationToken.None);
                try
                {
                    if (_supervisorCts is null) return;
                    // A connection that closed by itself is still non-null and is kept.
                    // StartSupervisorLoop then returns early if the current supervisor is still
                    // running.
                    EnsureHubConnectionCreated();
                    StartSupervisorLoop(_supervisorHostToken);
                }
                finally
                {
                    _connLock.Release();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("==Failed to restart supervisor after closure. {Message}", ex.Message);
            }
        }

        private async Task EnsureConnectedForeverAsync(CancellationToken ct)
        {
            // Trace of failed attempts: waits of 1, 2, 4, 8, 16, 30, 30 seconds. Each failure
            // doubles the delay at the bottom of the loop, with 30 seconds as the cap. The
            // connected paths reset the delay to 1 and continue before that doubling.
            var delay = TimeSpan.FromSeconds(1);
            var maxDelay = TimeSpan.FromSeconds(30);

            while (!ct.IsCancellationRequested)
            {
                try
                {
                    // While connected the loop only sleeps, and resetting delay makes the next
                    // disconnection start again at 1 second.
                    if (IsConnected)
                    {
                        _everConnected = true;
                        _loggedDisconnectedPhase = false;
                        delay = TimeSpan.FromSeconds(1);

                        // Baixo custo: apenas monitora a cada 10s
                        await Task.Delay(TimeSpan.FromSeconds(10), ct);
                        continue;
                    }

                    // Entrando em fase desconectada
                    if (!_loggedDisconnectedPhase)
                    {
                        // The message is written once per disconnected phase; the flag is cleared
                        // only after a successful connection.
                        _loggedDisconnectedPhase = true;
                        if (_everConnected)
                            _logger.LogWarning("==Trying to reconnect...");
                        else
                            _logger.LogInformation("==Connecting to the server...");
                    }

                    // Runs before the lock is taken, so a slow login does not block StopAsync or
                    // RestartAsync.
                    await EnsureValidTokenAsync(ct);

                    await _connLock.WaitAsync(ct);
                    try
                    {
                        // Recreates the connection if StopAsync or a reset cleared the field.
                        EnsureHubConnectionCreated();

                        // Se preso em Connecting/Reconnecting, reseta a conexão
                        if (_hubConnection!.State is HubConnectionState.Connecting or HubConnectionState.Reconnecting)
                        {
                            _logger.LogWarning("==Connection state stuck in {state}. Resetting hub connection...", _hubConnection.State);

                            // Stop errors are ignored because the connection is discarded anyway.
                            // Any Closed event raised here waits for the lock and then finds this
                            // supervisor still running.
                            try { await _hubConnection.StopAsync(ct); } catch { }
                            await _hubConnection.DisposeAsync();
                            _hubConnection = null;

                            // The replacement connection gets its handlers registered again
                            // through EnsureHubConnectionCreated.
                            EnsureHubConnectionCreated();
                        }

                        // Only a Disconnected connection is started; one that is already Connected
                        // is left alone.
                        if (_hubConnection!.State == HubConnectionState.Disconnected)
                        {
                            await _hubConnection.StartAsync(ct);
                        }
                    }
                    finally
                    {
                        _connLock.Release();
                    }

                    if (IsConnected)
                    {
                        _everConnected = true;
                        _loggedDisconnectedPhase = false;
                        delay = TimeSpan.FromSeconds(1);

                        // The version notice is sent after every successful connect, including
                        // reconnects.
                        await NotifyStateAsync();
                        _logger.LogInformation("==Connected successfully!");
                        continue;
                    }

                    // Ainda não conectou: backoff enquanto permanece neste patamar
                    await Task.Delay(delay, ct);
                }
                catch (TaskCanceledException)
                {
                    // Esperado quando o token for cancelado (fechamento do host)
                    break;
                }
                catch (Exception)
                {
                    // Segue tentando com backoff; logs são “de fase” para não poluir
                    await Task.Delay(delay, ct);
                }

                // Backoff exponencial com teto (apenas na fase desconectada)
                delay = TimeSpan.FromSeconds(Math.Min(delay.TotalSeconds * 2, maxDelay.TotalSeconds));
            }
        }


        /// <summary>
        /// Any non-blank token counts as present, whatever its age. When the login fails, only a
        /// warning is logged, and the caller goes on to start the connection without a token.
        /// </summary>
        private async Task EnsureValidTokenAsync(CancellationToken ct)
        {
            var current = _authorizeProvider.GetAuthenticatedToken();
            if (!string.IsNullOrWhiteSpace(current))
                return;

            var token = await _loginHandler.HandlerAsync(ct);
            if (token is null)
            {
                _logger.LogWarning("==No token to reconnect...");
                return;
            }
            await _authorizeProvider.LoginAsync(token);
        }

        private void EnsureHubConnectionCreated()
        {
            if (_hubConnection is not null)
                return;

            // The access-token delegate is read again at each negotiation, so a refreshed token is
            // used on the next connect. No automatic reconnect is configured, so reconnecting is
            // left to the supervisor. MessagePack is the wire protocol.
            _hubConnection = new HubConnectionBuilder()
                .WithUrl(Configuration.HubUrl, options =>
                {
                    // Esse delegate é chamado SEMPRE que o SignalR precisa negociar/reconectar,
                    // então se o token atualizar, ele pegará o novo automaticamente
                    options.AccessTokenProvider = () =>
                          Task.FromResult(_authorizeProvider.GetAuthenticatedToken());
                })
                .AddMessagePackProtocol()
                .Build();


            // Handler quando a conexão fecha
            _hubConnection.Closed += async (error) =>
            {
                // Fires for server-side drops and for local stops alike; after a StopAsync,
                // RestartSupervisorAsync does nothing.
                _logger.LogWarning("==Closed connection...");

                // Reinicia o supervisor em vez de deixar ele encerrado
                await RestartSupervisorAsync();
            };

            // The handlers must be attached before the supervisor first starts this connection.
            RegisterHandlers();
        }
    }
}
