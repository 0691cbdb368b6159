/*
 * Streams one file from a URL to a local path and reports progress through the ProgressChanged
 * event. StartDownload waits only for the response headers, so the body is copied in 8 KB chunks
 * from the network stream to the file instead of being buffered whole. Progress is raised every
 * 100 chunks and once more when the stream ends. The instance owns its HttpClient and releases it
 * in Dispose.
 */
using StreamSync.Contracts;

namespace StreamSync.Services
{
    public class DownloadService : IDownloadService, IDisposable
    {
        /// <summary>
        /// Null until the first StartDownload call creates it.
        /// </summary>
        private HttpClient? _httpClient;
        private readonly string _downloadUrl;
        private readonly string _destinationFilePath;

        // Define o delegate para conectar na UI
        public event ProgressChangedHandler? ProgressChanged;
        /// <summary>
        /// Receives the Content-Length total (null when the server omits it), the bytes written so
        /// far, and the percentage computed by TriggerProgressChanged.
        /// </summary>
        public delegate void ProgressChangedHandler(long? totalFileSize, long totalBytesDownloaded, double? progressPercentage);

        /// <summary>
        /// Only stores the URL and path; nothing is fetched until StartDownload.
        /// </summary>
        public DownloadService(string downloadUrl, string destinationFilePath)
        {
            _downloadUrl = downloadUrl;
            _destinationFilePath = destinationFilePath;
        }

        public async Task StartDownload()
        {
            // The client is created on the first call and reused by later ones. The one-day
            // timeout lets large packages finish.
            _httpClient ??= new HttpClient { Timeout = TimeSpan.FromDays(1) };

            // With ResponseHeadersRead the call returns once the headers arrive; disposing the
            // response afterwards releases the connection.
            using var response = await _httpClient
                .GetAsync(_downloadUrl, HttpCompletionOption.ResponseHeadersRead);

            await DownloadFileFromHttpResponseMessage(response);
        }

        private async Task DownloadFileFromHttpResponseMessage(HttpResponseMessage response)
        {
            // A non-success status throws here, before the destination file is opened, so an
            // existing file at that path is left untouched.
            response.EnsureSuccessStatusCode();

            var totalBytes = response.Content.Headers.ContentLength;

            using var contentStream = await response.Content.ReadAsStreamAsync();

            await ProcessContentStream(totalBytes, contentStream);
        }

        private async Task ProcessContentStream(long? totalDownloadSize, Stream contentStream)
        {
            long totalBytesRead = 0L;
            long readCount = 0L;
            const int bufferSize = 8192; // Buffer ideal para I/O de disco
            var buffer = new byte[bufferSize];
            var isMoreToRead = true;

            // FileMode.Create truncates any existing file, FileShare.None blocks other opens while
            // writing, and the last argument requests asynchronous I/O.
            using var fileStream = new FileStream(_destinationFilePath, FileMode.Create, FileAccess.Write, FileShare.None, bufferSize, true);

            do
            {
                var bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length);

                // A zero-byte read marks end of stream; the final progress event fires, and
                // continue then ends the loop because isMoreToRead is false.
                if (bytesRead == 0)
                {
                    isMoreToRead = false;
                    TriggerProgressChanged(totalDownloadSize, totalBytesRead);
                    continue;
                }

                await fileStream.WriteAsync(buffer, 0, bytesRead);

                totalBytesRead += bytesRead;
                readCount++;

                // With 8192-byte reads this reports at most every 819,200 bytes, although short
                // reads make the real gap smaller.
                if (readCount % 100 == 0)
                    TriggerProgressChanged(totalDownloadSize, totalBytesRead);

            } while (isMoreToRead);
        }

        private void TriggerProgressChanged(long? totalDownloadSize, long totalBytesRead)
        {
            if (ProgressChanged == null)
                return;

            // Example: 1,500,000 bytes read out of 3,000,000 gives 50.00. The value is null when
            // the total is unknown, and an empty file is complete at 100.
            double? progressPercentage = null;
            if (totalDownloadSize.HasValue)
                progressPercentage = totalDownloadSize.Value == 0 ? 100 : Math.Round((double)totalBytesRead / totalDownloadSize.Value * 100, 2);

            ProgressChanged(totalDownloadSize, totalBytesRead, progressPercentage);
        }

        public void Dispose()
        {
            _httpClient?.Dispose();
        }
    }
}
