// Platform stand-in. The real platform (API, SignalR hub, file storage) commands the agents and
// cannot be had here, so this small app plays its part on https://localhost:5005: it logs the agent
// in with a signed JWT, hosts the hub the agent connects to, lets a person send the agent commands
// (POST /requests) and see its replies (GET /responses), and serves the upgrade files.
using System.Collections.Concurrent;
using System.Security.Claims;
using System.Text;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.FileProviders;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using SharedKernel.Common.Messages;
using SharedKernel.Common.Requests;
using SharedKernel.Common.Responses;
using SharedKernel.Domain.Enums;

// A POST to /requests gives a HubDataRequest a new correlation id, registers a waiter for that id
// in ReplyStore, then broadcasts the request to every connected client under the posted method
// name. Each hub method the agent calls with a reply goes to ReplyStore.Add, which records the
// reply and completes the waiter whose id matches. If no reply arrives within the request's
// Timeout, the waiter is dropped and 504 is returned. A later reply is still kept for GET
// /responses.
var builder = WebApplication.CreateBuilder(args);
string issuer = builder.Configuration["Token:Issuer"]!;
var signingKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(builder.Configuration["Token:SigningKey"]!));

builder.Services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme).AddJwtBearer(options =>
{
    options.TokenValidationParameters = new TokenValidationParameters
    {
        ValidIssuer = issuer,
        ValidateAudience = false,
        IssuerSigningKey = signingKey,
        ClockSkew = TimeSpan.Zero
    };
    // The SignalR client sends its token as access_token in the query string.
    options.Events = new JwtBearerEvents
    {
        OnMessageReceived = context =>
        {
            if (context.HttpContext.Request.Path.StartsWithSegments("/hub"))
                context.Token = context.Request.Query["access_token"];
            return Task.CompletedTask;
        }
    };
});
builder.Services.AddAuthorization();
builder.Services.AddSignalR().AddMessagePackProtocol();
builder.Services.AddSingleton<ReplyStore>();

var app = builder.Build();
app.UseAuthentication();
app.UseAuthorization();
app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, "upgrade")),
    RequestPath = "/upgrade",
    ServeUnknownFileTypes = true
});
app.MapHub<AgentHub>("/hub");

app.MapPost("/v6/auth/system", (LoginBySystem login, IConfiguration config, ILogger<Program> logger) =>
{
    string? accessKey = config[$"Accounts:{login.Identificador}"];
    if (accessKey is null || accessKey != login.ChaveAcesso)
    {
        logger.LogWarning("Login refused for {Identity}", login.Identificador);
        return Results.Json(Response<IssuedToken>.Error("Invalid identity or access key.", ResponseMessage.Unauthorized),
            statusCode: StatusCodes.Status401Unauthorized);
    }

    DateTime expiration = DateTime.UtcNow.Add(config.GetValue<TimeSpan>("Token:Lifetime"));
    string token = new JsonWebTokenHandler().CreateToken(new SecurityTokenDescriptor
    {
        Subject = new ClaimsIdentity([
            new Claim(JwtRegisteredClaimNames.Sub, login.Identificador),
            new Claim(ClaimTypes.Role, "System")]),
        Issuer = issuer,
        Expires = expiration,
        SigningCredentials = new SigningCredentials(signingKey, SecurityAlgorithms.HmacSha256)
    });
    logger.LogInformation("Login of {Identity} ({Device}), token valid until {Expiration:O}", login.Identificador, login.DeviceType, expiration);
    return Results.Json(Response<IssuedToken>.Success(new IssuedToken(token, expiration), ResponseMessage.Authorized));
});

app.MapPost("/requests", async (CommandRequest body, IHubContext<AgentHub> hub, ReplyStore store) =>
{
    var request = new HubDataRequest("platform", string.Empty, string.Empty, body.Command,
        body.Query ?? string.Empty, body.DataTransferObject ?? string.Empty)
    {
        CorrelationId = Guid.NewGuid().ToString()
    };
    Task<HubDataResponse> reply = store.Expect(request.CorrelationId);
    await hub.Clients.All.SendAsync(body.Method, request);

    if (await Task.WhenAny(reply, Task.Delay(request.Timeout)) != reply)
    {
        store.Forget(request.CorrelationId);
        return Results.StatusCode(StatusCodes.Status504GatewayTimeout);
    }
    return Results.Json(await reply);
});

app.MapGet("/responses", (ReplyStore store) => store.All());

app.Run();

record LoginBySystem(string Identificador, string ChaveAcesso, EDeviceType DeviceType);
record IssuedToken(string Token, DateTime Expiration);
record CommandRequest(string Method, string Command, string? Query, string? DataTransferObject);

/// <summary>
/// Every reply received, in order, and the requests still waiting for theirs.
/// </summary>
class ReplyStore
{
    private readonly List<HubDataResponse> _replies = [];
    private readonly ConcurrentDictionary<string, TaskCompletionSource<HubDataResponse>> _waiting = new();

    public Task<HubDataResponse> Expect(string correlationId) =>
        _waiting.GetOrAdd(correlationId, _ => new(TaskCreationOptions.RunContinuationsAsynchronously)).Task;

    public void Forget(string correlationId) => _waiting.TryRemove(correlationId, out _);

    public void Add(HubDataResponse reply)
    {
        reply.ReceivedAt = DateTimeOffset.UtcNow;
        lock (_replies) _replies.Add(reply);
        if (reply.CorrelationId is not null && _waiting.TryRemove(reply.CorrelationId, out var waiter))
            waiter.TrySetResult(reply);
    }

    public HubDataResponse[] All()
    {
        lock (_replies) return [.. _replies];
    }
}

/// <summary>
/// The hub the agent connects to; it keeps each reply the agent sends.
/// </summary>
[Authorize]
class AgentHub(ReplyStore store, ILogger<AgentHub> logger) : Hub
{
    public override Task OnConnectedAsync()
    {
        logger.LogInformation("Agent {Identity} connected ({Connection})", Context.UserIdentifier, Context.ConnectionId);
        return base.OnConnectedAsync();
    }

    public override Task OnDisconnectedAsync(Exception? exception)
    {
        logger.LogInformation("Agent {Identity} disconnected ({Connection})", Context.UserIdentifier, Context.ConnectionId);
        return base.OnDisconnectedAsync(exception);
    }

    public void ExecuteResponseByClient(HubDataResponse response) => store.Add(response);

    public void SubmitData(HubDataResponse response) => store.Add(response);

    public void ExecuteResponseByGroup(HubDataResponse response) => store.Add(response);
}
