/*
 * Pairs a token string with its expiration; it can be filled through the constructor or by setting
 * properties.
 */
namespace StreamSync.DTOs;
public record TokenDTO
{
    public TokenDTO() { }
    public TokenDTO(string token, DateTime expiration)
    {
        Token = token;
        Expiration = expiration;
    }

    public string Token { get; set; }
    public DateTime Expiration { get; set; }
}
