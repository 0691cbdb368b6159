/*
 * Extends the generic response with paging data: total item count, current page, page size and a
 * page count derived from them. System.Text.Json deserializes through the full constructor. The
 * short constructor leaves TotalCount and CurrentPage at zero and PageSize at its configured
 * default.
 */
using System.Text.Json.Serialization;

namespace SharedKernel.Common.Responses;

public class PagedResponse<TData> : Response<TData>
{
    public int PageSize { get; set; } = Configuration.DefaultPageSize;

    #region Constructors
    [JsonConstructor]
    public PagedResponse(TData data, bool isSuccess, string messageKey, string message,
        List<string> validations, int totalCount, int currentPage = Configuration.DefaultPageNumber, int pageSize = Configuration.DefaultPageSize)
        : base(data, isSuccess, messageKey, message, validations)
    {
        Data = data;
        IsSuccess = isSuccess;
        MessageKey = messageKey;
        Message = message;
        Validations = validations;
        TotalCount = totalCount;
        CurrentPage = currentPage;
        PageSize = pageSize;
    }

    public PagedResponse(TData data, bool isSuccess, string messageKey, string message,
        List<string> validations) : base(data, isSuccess, messageKey, message, validations)
    {
    }
    #endregion

    public int CurrentPage { get; set; }

    /// <summary>
    /// Rounds up, so TotalCount 45 with PageSize 10 gives 4.5 and then 5 pages, while TotalCount 0
    /// gives 0.
    /// </summary>
    public int TotalPages => (int)Math.Ceiling(TotalCount / (double)PageSize);

    public int TotalCount { get; set; }
}
