/*
 * A request base adding page number and size, both defaulted from Configuration.
 */
namespace SharedKernel.Common.Requests;

public abstract record PagedRequest : Request
{
    public int PageNumber { get; set; } = Configuration.DefaultPageNumber;
    public int PageSize { get; set; } = Configuration.DefaultPageSize;
}
