/*
 * Storage contract: upload a stream under a Guid, then download it as a FileResponse or delete it
 * by id.
 */
using SharedKernel.Common.Responses;

namespace SharedKernel.Application.Abstractions;

public interface IStorageService
{
    Task<Guid> UploadAsync(Guid fileId, Stream stream,
                           CancellationToken cancellationToken = default);

    /// <summary>
    /// The id is a string here, while UploadAsync takes and returns a Guid.
    /// </summary>
    Task<FileResponse> DownloadAsync(string fileId,
                             CancellationToken cancellationToken = default);

    Task DeleteAsync(string fileId,
                     CancellationToken cancellationToken = default);
}
