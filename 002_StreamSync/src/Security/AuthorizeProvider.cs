/*
 * Holds the current bearer token and its UTC expiration in memory and turns them into a Blazor
 * authentication state. LoginAsync stores a token, sets it as the shared HttpClient's
 * Authorization header and raises the state-changed event. LogoutAsync, and any read that finds
 * the token expired, clear the token and headers and announce an anonymous state. Claims come from
 * base64url-decoding the JWT payload segment.
 */
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text.Json;
using Microsoft.AspNetCore.Components.Authorization;
using StreamSync.DTOs;

namespace StreamSync.Security;

public class AuthorizeProvider : AuthenticationStateProvider, IAuthorizeProvider
{
    private readonly HttpClient _httpClient;

    /// <summary>
    /// An empty token means logged out; IsTokenExpired treats an empty token, or a null expiration,
    /// as expired.
    /// </summary>
    private string _token;
    private DateTime? _expiration;

    /// <summary>
    /// Builds a new anonymous principal on each read; an identity without an authentication type
    /// reports IsAuthenticated false.
    /// </summary>
    private AuthenticationState NotAuthenticate => new AuthenticationState(new ClaimsPrincipal(new ClaimsIdentity()));

    public AuthorizeProvider(HttpClient httpClient)
    {
        _httpClient = httpClient;
        _token = string.Empty;
    }

    /// <summary>
    /// Each call also writes the token into the shared client's Authorization header, so later
    /// requests through that client carry it.
    /// </summary>
    private AuthenticationState CreateAuthenticationState(string token)
    {
        _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("bearer", token);
        return new AuthenticationState(new ClaimsPrincipal(new ClaimsIdentity(ParseClaimsFromJwt(token), "jwt")));
    }

    /// <summary>
    /// A missing or expired token triggers a full logout, which also fires the changed event,
    /// before the anonymous state is returned.
    /// </summary>
    public override async Task<AuthenticationState> GetAuthenticationStateAsync()
    {
        try
        {
            var token = _token;
            var expiration = _expiration;
            if (IsTokenExpired(token, expiration))
            {
                await LogoutAsync();
                return NotAuthenticate;
            }
            return CreateAuthenticationState(token);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// Returns the token while it is valid. On expiry it clears state the same way LogoutAsync
    /// does, but synchronously, and returns an empty string. Clear() removes every default header,
    /// not only Authorization.
    /// </summary>
    public string GetAuthenticatedToken()
    {
        try
        {
            var token = _token;
            var expiration = _expiration;
            if (IsTokenExpired(token, expiration))
            {
                _token = string.Empty;
                _expiration = null;
                _httpClient.DefaultRequestHeaders.Authorization = null;
                _httpClient.DefaultRequestHeaders.Clear();
                NotifyAuthenticationStateChanged(Task.FromResult(NotAuthenticate));
                return string.Empty;
            }
            return token;
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    public DateTime? GetTokenExpiration()
    {
        return _expiration;
    }

    public async Task LoginAsync(TokenDTO tokenDto)
    {
        try
        {
            _token = tokenDto.Token;
            // Stored in UTC so the comparison with DateTime.UtcNow in IsTokenExpired is
            // consistent; ToUniversalTime treats a value of Unspecified kind as local time.
            _expiration = tokenDto.Expiration.ToUniversalTime();

            await Task.Run(() =>
            {
                AuthenticationState authState = CreateAuthenticationState(tokenDto.Token);
                NotifyAuthenticationStateChanged(Task.FromResult(authState));
            });
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    public async Task LogoutAsync()
    {
        try
        {
            _token = string.Empty;
            _expiration = null;

            await Task.Run(() =>
            {
                _httpClient.DefaultRequestHeaders.Authorization = null;
                _httpClient.DefaultRequestHeaders.Clear();
                NotifyAuthenticationStateChanged(Task.FromResult(NotAuthenticate));
            });
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    private static bool IsTokenExpired(string token, DateTime? expiration)
    {
        try
        {
            if (string.IsNullOrEmpty(token)) return true;

            if (expiration is null) return true;

            // A token counts as expired only when its time is strictly past; an expiration equal
            // to now still counts as valid.
            return DateTime.Compare(expiration.Value, DateTime.UtcNow) < 0;
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    private static IEnumerable<Claim> ParseClaimsFromJwt(string jwt)
    {
        var claims = new List<Claim>();
        try
        {
            if (string.IsNullOrEmpty(jwt))
            {
                throw new ArgumentException("O JWT fornecido está vazio ou nulo.");
            }

            // Takes the middle segment of header.payload.signature. A token without a dot throws
            // here, and the catch below wraps the error.
            var payload = jwt.Split('.')[1];
            var jsonBytes = ParseBase64WithoutPadding(payload);
            var keyValuePairs = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonBytes);

            if (keyValuePairs == null)
            {
                throw new Exception("Falha ao desserializar o payload do JWT.");
            }

            // The role claim may arrive as a single string or as a JSON array. Example:
            // ["admin","user"] starts with "[", is parsed, and yields two Role claims.
            if (keyValuePairs.TryGetValue(ClaimTypes.Role, out object? value) && value is not null)
            {
                var roleValue = value.ToString() ?? "";
                if (!string.IsNullOrEmpty(roleValue))
                {
                    if (roleValue.Trim().StartsWith("["))
                    {
                        var parsedRoles = JsonSerializer.Deserialize<string[]>(roleValue);
                        if (parsedRoles != null)
                        {
                            foreach (var parsedRole in parsedRoles)
                            {
                                claims.Add(new Claim(ClaimTypes.Role, parsedRole));
                            }
                        }
                    }
                    else
                    {
                        claims.Add(new Claim(ClaimTypes.Role, roleValue));
                    }
                }

                // The role entry is removed so the generic pass below does not add the roles a
                // second time as one raw-text claim.
                keyValuePairs.Remove(ClaimTypes.Role);
            }

            // The remaining values become claims through ToString, so nested objects or arrays
            // keep their raw JSON text.
            claims.AddRange(keyValuePairs.Where(kvp => kvp.Value is not null).Select(kvp => new Claim(kvp.Key, kvp.Value.ToString() ?? "")));

            return claims;
        }
        catch (Exception ex)
        {
            throw new Exception("Erro ao processar o JWT: " + ex.Message, ex);
        }
    }

    private static byte[] ParseBase64WithoutPadding(string base64)
    {
        try
        {
            // JWT segments are base64url: '-' and '_' stand for '+' and '/'.
            base64 = base64.Replace('-', '+').Replace('_', '/');
            // Restores the padding that base64url drops. Example: a 22-character segment gets "=="
            // to reach 24. A length with remainder 1 is left as it is and fails to decode.
            switch (base64.Length % 4)
            {
                case 2: base64 += "=="; break;
                case 3: base64 += "="; break;
            }
            return Convert.FromBase64String(base64);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }
}
