/*
 * Takes a TokenDTO at login, exposes the token and a nullable expiration, and supports logout.
 */
using StreamSync.DTOs;

namespace StreamSync.Security;
public interface IAuthorizeProvider
{
    string GetAuthenticatedToken();
    DateTime? GetTokenExpiration();
    Task LoginAsync(TokenDTO tokenDto);
    Task LogoutAsync();
}
