/*
 * Logs the hub in by posting its configured identity, access key and detected OS to the auth
 * endpoint. The token is returned only when the response body reports success and carries data;
 * any other outcome returns null.
 */
using System.Net.Http.Json;
using SharedKernel.Common.Responses;
using StreamSync.Commands;
using StreamSync.DTOs;
using StreamSync.Helpers;

namespace StreamSync.Handlers;

public class LoginHandler
{
    private readonly HttpClient _httpClient;

    public LoginHandler(HttpClient httpClient)
    {
        _httpClient = httpClient;
    }

    public async Task<TokenDTO?> HandlerAsync(CancellationToken cancellationToken = default)
    {
        var loginBySystemCommand = new CreateLoginBySystemCommand(SharedKernel.Configuration.HubIdenty!, SharedKernel.Configuration.HubAccessKey!, OSPlatformHelper.GetSystem());

        var result = await _httpClient.PostAsJsonAsync("v6/auth/system", loginBySystemCommand, cancellationToken);

        // A null body is replaced by a failed Response, so the check below returns null instead of
        // throwing.
        var jsonResponse = await result.Content.ReadFromJsonAsync<Response<TokenDTO>>(cancellationToken) ?? new Response<TokenDTO>(null!, false, string.Empty);

        if (jsonResponse.IsSuccess && jsonResponse.Data is not null)
        {
            return jsonResponse.Data;
        }

        return null;
    }
}
