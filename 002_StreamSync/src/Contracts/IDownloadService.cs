/*
 * Starts a download as an asynchronous task, taking no arguments and returning no result.
 */
namespace StreamSync.Contracts;
public interface IDownloadService
{
    Task StartDownload();
}
