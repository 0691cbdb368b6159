using System.Text.Json.Serialization;

namespace SharedKernel.Common.Responses;

public partial class Response<TData>
{
    /// <summary>
    /// System.Text.Json builds instances through this constructor, matching parameters to
    /// properties by name; Message and Validations stay null when not given.
    /// </summary>
    [JsonConstructor]
    public Response(TData data, bool isSuccess, string messageKey, string message = null!,
        List<string> validations = null!)
    {
        Data = data;
        IsSuccess = isSuccess;
        MessageKey = messageKey;
        Message = message;
        Validations = validations;
    }
}
