/*
 * Checks AuthorizeProvider, which takes a TokenDTO, keeps the token and its expiry, and builds the
 * user from the JWT payload. Also checks LoginHandler, which posts the configured identity and key
 * to /v6/auth/system and turns the answer into a TokenDTO or null.
 */
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text.Json;
using SharedKernel;
using StreamSync.DTOs;
using StreamSync.Handlers;
using StreamSync.Security;

namespace StreamSync.Tests;

public class AuthorizeProviderTests
{
    private readonly AuthorizeProvider _provider = new(new HttpClient());

    [Fact]
    public async Task Token_is_held_with_its_expiry_in_utc()
    {
        DateTime expiration = DateTime.Now.AddHours(1);
        string token = TestJwt.Make("{\"sub\":\"agent\"}");

        await _provider.LoginAsync(new TokenDTO(token, expiration));

        Assert.Equal(token, _provider.GetAuthenticatedToken());
        // The expiry is given in local time and must come back converted to UTC.
        Assert.Equal(expiration.ToUniversalTime(), _provider.GetTokenExpiration());
    }

    [Fact]
    public async Task Expired_token_is_cleared()
    {
        // With an expiry one second in the past, the provider keeps neither token nor expiry and
        // reports an anonymous user.
        await _provider.LoginAsync(new TokenDTO(TestJwt.Make("{\"sub\":\"agent\"}"), DateTime.UtcNow.AddSeconds(-1)));

        Assert.Equal(string.Empty, _provider.GetAuthenticatedToken());
        Assert.Null(_provider.GetTokenExpiration());
        Assert.False((await _provider.GetAuthenticationStateAsync()).User.Identity!.IsAuthenticated);
    }

    [Fact]
    public async Task Role_claims_are_read_from_a_json_array()
    {
        // The role key is the long ClaimTypes.Role URI and its value is a JSON array. Each element
        // must become its own role claim.
        string payload = JsonSerializer.Serialize(new Dictionary<string, object>
        {
            ["sub"] = "agent",
            [ClaimTypes.Role] = new[] { "System", "Agent" }
        });
        await _provider.LoginAsync(new TokenDTO(TestJwt.Make(payload), DateTime.UtcNow.AddHours(1)));

        ClaimsPrincipal user = (await _provider.GetAuthenticationStateAsync()).User;

        Assert.True(user.IsInRole("System"));
        Assert.True(user.IsInRole("Agent"));
        Assert.Equal("agent", user.FindFirst("sub")?.Value);
    }

    [Fact]
    public async Task Jwt_in_the_standard_base64url_form_is_decoded()
    {
        // "?>" encodes to bytes whose base64 holds '/' and '+', so base64url holds '_' and '-'.
        string payload = "{\"sub\":\"agent\",\"note\":\"??>>?>\"}";
        string token = TestJwt.Make(payload);
        // Makes sure the token really holds '-' or '_', so the test cannot pass on input that
        // plain base64 decoding would read as well.
        Assert.True(token.Split('.')[1].IndexOfAny(['-', '_']) >= 0);

        await _provider.LoginAsync(new TokenDTO(token, DateTime.UtcNow.AddHours(1)));

        ClaimsPrincipal user = (await _provider.GetAuthenticationStateAsync()).User;
        Assert.Equal("??>>?>", user.FindFirst("note")?.Value);
    }
}

public class LoginHandlerTests
{
    [Fact]
    public async Task Successful_answer_gives_the_token_for_the_configured_identity()
    {
        // LoginHandler reads these static values when it builds the login body, and they stay set
        // for later tests.
        Configuration.HubIdenty = "agent-local";
        Configuration.HubAccessKey = "key";
        var expiration = new DateTime(2030, 1, 2, 3, 4, 5, DateTimeKind.Utc);
        var handler = new FakeHttpHandler(request =>
        {
            Assert.Equal("/v6/auth/system", request.RequestUri!.AbsolutePath);
            return FakeHttpHandler.LoginAnswer("t.o.k", expiration);
        });

        TokenDTO? token = await new LoginHandler(new HttpClient(handler) { BaseAddress = new Uri("https://localhost:5005/") }).HandlerAsync();

        Assert.Equal(new TokenDTO("t.o.k", expiration), token);
        using JsonDocument body = JsonDocument.Parse(handler.Bodies.Single());
        // The login body uses camelCase property names.
        Assert.Equal("agent-local", body.RootElement.GetProperty("identificador").GetString());
        Assert.Equal("key", body.RootElement.GetProperty("chaveAcesso").GetString());
    }

    [Fact]
    public async Task Unsuccessful_answer_gives_no_token()
    {
        // A 401 whose body is a failed Response with null data. LoginHandler must give null rather
        // than throw.
        var handler = new FakeHttpHandler(_ => new HttpResponseMessage(System.Net.HttpStatusCode.Unauthorized)
        {
            Content = JsonContent.Create(new { data = (object?)null, isSuccess = false, messageKey = "Unauthorized", message = "Invalid" })
        });

        TokenDTO? token = await new LoginHandler(new HttpClient(handler) { BaseAddress = new Uri("https://localhost:5005/") }).HandlerAsync();

        Assert.Null(token);
    }
}
