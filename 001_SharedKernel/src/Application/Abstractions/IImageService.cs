/*
 * Contract that takes raw image bytes and asynchronously yields a stream.
 */
namespace SharedKernel.Application.Abstractions;

public interface IImageService
{
    Task<Stream> Render(byte[] imageData);
}
