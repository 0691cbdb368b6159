/*
 * Self-update. Compares the running assembly's version with a JSON version file in the configured
 * storage location. When the published version is newer, it resolves a platform-specific file and
 * downloads it to the temp folder in the background. On non-Windows systems it marks the file
 * executable, then launches it after a delay. UpgradeAsync returns a status message right away,
 * before the download finishes.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.Json;
using SharedKernel;
using StreamSync.Contracts;

namespace StreamSync.Services;

public class UpdateService : IUpdateService
{
    private static readonly TimeSpan UpgradeStartDelay = TimeSpan.FromSeconds(5);
    /// <summary>
    /// One client per instance, used only for the version check.
    /// </summary>
    private readonly HttpClient _httpClient = new HttpClient();

    public Version GetVersion()
    {
        return Assembly.GetExecutingAssembly().GetName().Version ?? new Version("0.0.0.0");
    }

    public bool CheckVersion()
    {
        try
        {
            string versionUrl = $"{Configuration.StorageUrl}/{Configuration.StorageFolderUpdateName}/{Configuration.StorageFileVersionName}";
            string json = _httpClient.GetStringAsync(versionUrl).GetAwaiter().GetResult();
            using var document = JsonDocument.Parse(json);

            Version latestVersion = new Version(document.RootElement.GetProperty("Version").GetString() ?? "");
            return latestVersion > GetVersion();
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// CheckVersion and ResolveDownload run synchronously, so their exceptions reach the caller.
    /// The work after Task.Run is not awaited, and the token only stops it if it is already
    /// cancelled when Task.Run is called.
    /// </summary>
    public Task<string> UpgradeAsync(CancellationToken cancellationToken = default)
    {
        if (!CheckVersion())
        {
            return Task.FromResult($"Application is already up to date. Current version: {GetVersion()}");
        }

        (string downloadUrl, string destinationFilePath) = ResolveDownload();

        _ = Task.Run(async () =>
        {
            // The steps run in order: the file must be fully downloaded before chmod, and
            // executable before launch.
            using var downloadService = new DownloadService(downloadUrl, destinationFilePath);

            await downloadService.StartDownload();
            EnsureExecutablePermission(destinationFilePath);
            StartDownloadedFile(destinationFilePath);
        }, cancellationToken);

        return Task.FromResult("New version detected, update in progress!");
    }

    private static (string DownloadUrl, string DestinationFilePath) ResolveDownload()
    {
        if (string.IsNullOrWhiteSpace(Configuration.StorageUrl))
        {
            throw new InvalidOperationException("StorageUrl configuration is required to execute upgrade.");
        }

        if (string.IsNullOrWhiteSpace(Configuration.StorageFolderUpdateName))
        {
            throw new InvalidOperationException("StorageFolderUpdateName configuration is required to execute upgrade.");
        }

        string updateFileName;

        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        {
            // Only Windows x86/x64 and Linux x64 have configured file names. Every other
            // combination throws before anything is downloaded.
            updateFileName = RuntimeInformation.OSArchitecture switch
            {
                Architecture.X86 => Configuration.StorageFileUpdateWindowsX86Name,
                Architecture.X64 => Configuration.StorageFileUpdateWindowsX64Name,
                _ => throw new PlatformNotSupportedException($"Windows {RuntimeInformation.OSArchitecture} is not supported by the automatic upgrade.")
            };
        }
        else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
        {
            updateFileName = RuntimeInformation.OSArchitecture switch
            {
                Architecture.X64 => Configuration.StorageFileUpdateLinuxX64Name,
                _ => throw new PlatformNotSupportedException($"Linux {RuntimeInformation.OSArchitecture} is not supported by the automatic upgrade.")
            };
        }
        else
        {
            throw new PlatformNotSupportedException($"{RuntimeInformation.OSDescription} is not supported by the automatic upgrade.");
        }

        if (string.IsNullOrWhiteSpace(updateFileName))
        {
            throw new InvalidOperationException("Storage update file name configuration is required to execute upgrade.");
        }

        string downloadUrl = $"{Configuration.StorageUrl}/{Configuration.StorageFolderUpdateName}/{updateFileName}";

        if (!Uri.TryCreate(downloadUrl, UriKind.Absolute, out Uri? downloadUri))
        {
            throw new InvalidOperationException("The configured update download URL is invalid.");
        }

        // The destination file keeps the URL's last path segment as its name. When that segment is
        // empty, as with a URL ending in a slash, a UTC-timestamped name is used.
        string fileName = Path.GetFileName(downloadUri.LocalPath);

        if (string.IsNullOrWhiteSpace(fileName))
        {
            fileName = $"stream-sync-upgrade-{DateTime.UtcNow:yyyyMMddHHmmss}";
        }

        string destinationFilePath = Path.Combine(Path.GetTempPath(), fileName);

        return (downloadUrl, destinationFilePath);
    }

    private static void EnsureExecutablePermission(string destinationFilePath)
    {
        if (!File.Exists(destinationFilePath))
        {
            throw new FileNotFoundException("Downloaded upgrade file was not found.", destinationFilePath);
        }

        // On any non-Windows system, runs chmod +x on the file and waits for it to exit.
        if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        {
            using var chmodProcess = new Process();

            chmodProcess.StartInfo = new ProcessStartInfo
            {
                FileName = "chmod",
                ArgumentList = { "+x", destinationFilePath },
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };

            chmodProcess.Start();
            chmodProcess.WaitForExit();
        }
    }

    /// <summary>
    /// Launches the file 5 seconds later on another task, so this method returns immediately.
    /// UseShellExecute lets the OS open the file with its associated handler.
    /// </summary>
    private static void StartDownloadedFile(string destinationFilePath)
    {
        _ = Task.Run(async () =>
        {
            await Task.Delay(UpgradeStartDelay);

            _ = Process.Start(new ProcessStartInfo
            {
                FileName = destinationFilePath,
                WorkingDirectory = Path.GetDirectoryName(destinationFilePath)!,
                UseShellExecute = true
            });
        });
    }
}
