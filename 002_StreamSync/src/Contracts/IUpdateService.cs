/*
 * Reads and checks a version, and runs an upgrade that returns a text result.
 */
namespace StreamSync.Contracts;
public interface IUpdateService
{
    Version GetVersion();
    bool CheckVersion();
    Task<string> UpgradeAsync(CancellationToken cancellationToken = default);
}
