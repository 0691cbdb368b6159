/*
 * Pairs a content stream with its content type in one immutable value.
 */
namespace SharedKernel.Common.Responses;

public record FileResponse(Stream Stream, string ContentType);
