using SharedKernel.Application.Contracts;
using System.Text.Json.Serialization;

namespace SharedKernel.Common.Requests;
/// <summary>
/// DTO - Data Transfer Object
/// </summary>
public abstract record Request : ICommand
{
    /// <summary>
    /// Tenant is never read from or written to JSON, so it has to be set on the server side.
    /// </summary>
    [JsonIgnore]
    public TenantRequest? Tenant { get; set; }
}
