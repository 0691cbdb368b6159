/*
 * Envelope carrying the sender, a target user or group, a command, a query and a payload string,
 * with a deadline set when the object is built.
 */
namespace SharedKernel.Common.Requests;

public class HubDataRequest
{
    public HubDataRequest(string userId, string forUserId, string forGroupId, string command, string query, string dataTransferObject)
    {
        this.UserId = userId;
        this.ForUserId = forUserId;
        this.ForGroupId = forGroupId;
        this.Command = command;
        this.Query = query;
        this.DataTransferObject = dataTransferObject;
        // HubTimeout is read as whole seconds by int.Parse, which throws on non-integer text.
        // ExpiresAt is fixed here and is not recomputed if Timeout is set later.
        this.Timeout = TimeSpan.FromSeconds(int.Parse(Configuration.HubTimeout));
        this.ExpiresAt = DateTimeOffset.UtcNow.Add(this.Timeout);
        this.ExpectedResponses = 1;
    }

    public string? CorrelationId { get; set; }
    public string UserId { get; set; }
    public string? ForUserId { get; set; }
    public string? ForGroupId { get; set; }
    public string? Command { get; set; }
    public string? Query { get; set; }
    public string DataTransferObject { get; set; }
    public TimeSpan Timeout { get; set; }
    public DateTimeOffset? ExpiresAt { get; set; }
    public int? ExpectedResponses { get; set; }
}
