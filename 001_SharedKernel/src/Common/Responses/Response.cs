/*
 * Result envelope built only through static factories. Success and NoContent pass the data and
 * true. The failure factories pass default data and false, with Conflict and Error adding a
 * message and Validation adding a list. Every factory passes a message key.
 */
using System.Text.Json.Serialization;

namespace SharedKernel.Common.Responses;

public partial class Response<TData>
{
    public TData Data { get; set; }
    public bool IsSuccess { get; set; }
    public string MessageKey { get; set; }
    /// <summary>
    /// System.Text.Json omits Message and Validations when they are null, so most results serialize
    /// without one or both of them.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string Message { get; set; }
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public List<string> Validations { get; set; }

    public static Response<TData> Success(TData data, string messageKey)
        => new(data, true, messageKey, null, null);

    /// <summary>
    /// Passes exactly the same arguments as Success.
    /// </summary>
    public static Response<TData> NoContent(TData data, string messageKey)
        => new(data, true, messageKey, null, null);

    public static Response<TData> NotFound(string messageKey)
        => new(default, false, messageKey, null, null);

    public static Response<TData> Conflict(string message, string messageKey)
        => new(default, false, messageKey, message, null);

    public static Response<TData> Validation(List<string> validations, string messageKey)
        => new(default, false, messageKey, null, validations);

    /// <summary>
    /// Passes the same arguments as Conflict, so the two factories differ only in name.
    /// </summary>
    public static Response<TData> Error(string message, string messageKey)
        => new(default, false, messageKey, message, null);
}
