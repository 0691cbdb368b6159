/*
 * Controls a hub connection's lifecycle through cancellable start, stop and restart, and reports
 * whether it is connected.
 */
namespace StreamSync.Contracts;
public interface IHubService
{
    Task StartAsync(CancellationToken cancellationToken);
    Task StopAsync(CancellationToken cancellationToken);
    Task RestartAsync(CancellationToken cancellationToken);
    bool IsConnected { get; }
}
