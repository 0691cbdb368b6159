/*
 * Tests update checking against a local HTTP server that serves bytes by request path, and tests
 * that a download writes a file whole while reporting progress. The update tests point the static
 * Configuration at that server in the constructor, so each test uses its own server. The upgrade
 * outcome then depends only on which version file and update files are served.
 */
using System.Runtime.InteropServices;
using System.Text;
using SharedKernel;
using StreamSync.Services;

namespace StreamSync.Tests;

public class UpdateServiceTests : IDisposable
{
    private readonly LocalHttpServer _storage = new();
    private readonly UpdateService _service = new();

    public UpdateServiceTests()
    {
        Configuration.StorageUrl = _storage.Url;
        Configuration.StorageFolderUpdateName = "upgrade";
        Configuration.StorageFileVersionName = "StreamSync360.Version.json";
        Configuration.StorageFileUpdateLinuxX64Name = "StreamSync360.Update.x64.sh";
        Configuration.StorageFileUpdateWindowsX64Name = "StreamSync360.Update.x64.exe";
        Configuration.StorageFileUpdateWindowsX86Name = "StreamSync360.Update.x86.exe";
    }

    private void ServeVersion(string version) =>
        _storage.Files["/upgrade/StreamSync360.Version.json"] = Encoding.UTF8.GetBytes($"{{\"Version\":\"{version}\"}}");

    [Fact]
    public async Task Newer_version_downloads_the_update_for_this_machine_or_reports_it_unsupported()
    {
        Version current = _service.GetVersion();
        ServeVersion(new Version(current.Major, current.Minor, current.Build + 1, 0).ToString());
        _storage.Files["/upgrade/StreamSync360.Update.x64.sh"] = Encoding.UTF8.GetBytes("#!/bin/sh\nexit 0\n");

        // The code's rule: on Linux only x64 has an update file.
        if (RuntimeInformation.OSArchitecture != Architecture.X64)
        {
            await Assert.ThrowsAsync<PlatformNotSupportedException>(() => _service.UpgradeAsync());
            return;
        }

        // The file becomes executable only once it is written whole.
        string downloaded = Path.Combine(Path.GetTempPath(), "StreamSync360.Update.x64.sh");
        // Removes a file left by an earlier run, so the polling below cannot pass on stale
        // content.
        File.Delete(downloaded);
        Assert.Equal("New version detected, update in progress!", await _service.UpgradeAsync());
        // Polls up to 50 times at 100 ms, about five seconds, because the download may still be
        // running after UpgradeAsync returns its message.
        for (int i = 0; i < 50 && !(File.Exists(downloaded) && File.GetUnixFileMode(downloaded).HasFlag(UnixFileMode.UserExecute)); i++)
            await Task.Delay(100);
        Assert.True(File.GetUnixFileMode(downloaded).HasFlag(UnixFileMode.UserExecute));
        Assert.Equal("#!/bin/sh\nexit 0\n", await File.ReadAllTextAsync(downloaded));
    }

    [Fact]
    public async Task Same_version_is_already_up_to_date()
    {
        ServeVersion(_service.GetVersion().ToString());

        Assert.Equal($"Application is already up to date. Current version: {_service.GetVersion()}", await _service.UpgradeAsync());
    }

    [Fact]
    public async Task Missing_version_file_fails_with_its_message()
    {
        // No version file is served, so the server answers 404; ThrowsAsync requires the exception
        // to be exactly Exception, not a subclass.
        var error = await Assert.ThrowsAsync<Exception>(() => _service.UpgradeAsync());

        Assert.Contains("404", error.Message);
    }

    public void Dispose() => _storage.Dispose();
}

public class DownloadServiceTests
{
    [Fact]
    public async Task File_is_written_whole_and_the_last_progress_is_100()
    {
        byte[] content = new byte[300_000];
        Random.Shared.NextBytes(content);
        using var server = new LocalHttpServer();
        server.Files["/package.bin"] = content;
        string destination = Path.Combine(Path.GetTempPath(), $"download-{Guid.NewGuid():N}.bin");
        var events = new List<(long? Total, long Read, double? Percentage)>();

        // The using block ends before the file is read back, so the download is disposed first.
        using (var download = new DownloadService(server.Url + "/package.bin", destination))
        {
            download.ProgressChanged += (total, read, percentage) => events.Add((total, read, percentage));
            await download.StartDownload();
        }

        Assert.Equal(content, await File.ReadAllBytesAsync(destination));
        // The final event must report a total and a read count both equal to the 300,000 bytes,
        // and a percentage of 100.
        Assert.Equal((content.Length, content.Length, 100), events[^1]);
        File.Delete(destination);
    }
}
