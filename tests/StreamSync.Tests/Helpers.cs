/*
 * Test doubles: an HttpMessageHandler that records request bodies and answers from a function, a
 * local HTTP server for fixed files, and a maker of JWTs whose signature part is fixed.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace StreamSync.Tests;

/// <summary>
/// Answers every request of an HttpClient with the test's own function.
/// </summary>
public sealed class FakeHttpHandler(Func<HttpRequestMessage, HttpResponseMessage> answer) : HttpMessageHandler
{
    public List<string> Bodies { get; } = [];

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // Each body is read before answering, so a test can check what was posted. A request with
        // no content adds an empty string.
        Bodies.Add(request.Content is null ? string.Empty : await request.Content.ReadAsStringAsync(cancellationToken));
        return answer(request);
    }

    public static HttpResponseMessage Json(string json) =>
        new(HttpStatusCode.OK) { Content = new StringContent(json, Encoding.UTF8, "application/json") };

    /// <summary>
    /// The platform's successful login answer, a Response of TokenDTO as JSON.
    /// </summary>
    public static HttpResponseMessage LoginAnswer(string token, DateTime expiration) =>
        Json($"{{\"data\":{{\"token\":\"{token}\",\"expiration\":\"{expiration:O}\"}},\"isSuccess\":true,\"messageKey\":\"Authorized\"}}");
}

/// <summary>
/// An HTTP listener on 127.0.0.1 serving fixed files by path; any other path gets 404.
/// </summary>
public sealed class LocalHttpServer : IDisposable
{
    private readonly HttpListener _listener = new();
    public Dictionary<string, byte[]> Files { get; } = [];
    public string Url { get; }

    public LocalHttpServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        // The port comes from binding a TcpListener to port 0 and then releasing it, because an
        // HttpListener prefix needs a concrete port.
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        Url = $"http://127.0.0.1:{port}";
        _listener.Prefixes.Add(Url + "/");
        _listener.Start();
        // Serving runs in the background, so the constructor returns at once.
        _ = Task.Run(ServeAsync);
    }

    private async Task ServeAsync()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            // GetContextAsync throws once Dispose closes the listener, and that ends the loop.
            try { context = await _listener.GetContextAsync(); }
            catch { return; }

            // Keys are absolute paths such as /upgrade/file.zip. The query string plays no part in
            // the match.
            if (Files.TryGetValue(context.Request.Url!.AbsolutePath, out byte[]? body))
            {
                context.Response.ContentLength64 = body.Length;
                await context.Response.OutputStream.WriteAsync(body);
            }
            else
            {
                context.Response.StatusCode = 404;
            }
            context.Response.Close();
        }
    }

    public void Dispose() => _listener.Close();
}

public static class TestJwt
{
    /// <summary>
    /// A token in the standard form: base64url header.payload.signature, without padding.
    /// </summary>
    public static string Make(string payloadJson) =>
        $"{Encode("{\"alg\":\"HS256\",\"typ\":\"JWT\"}")}.{Encode(payloadJson)}.c2lnbmF0dXJl";

    /// <summary>
    /// Standard base64 with the padding removed, '+' turned into '-' and '/' into '_'. For example,
    /// "a" gives YQ== in base64 and YQ here.
    /// </summary>
    public static string Encode(string json) =>
        Convert.ToBase64String(Encoding.UTF8.GetBytes(json)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
}
