/*
 * Carries one routed reply as a mutable envelope with the sender, the target user and group, a
 * command name, the payload as a JSON string, a success flag and an optional arrival time. Both
 * shorter constructors chain into the primary one, so every instance is filled in one place. They
 * supply an empty payload and failure, or only a null ReceivedAt. The properties stay settable, so
 * a receiver can stamp ReceivedAt later.
 */
namespace SharedKernel.Common.Responses;

public class HubDataResponse(string? correlationId, string userId, string forUserId, string forGroupId,
    string command, string dataJson, bool isSuccess, DateTimeOffset? receivedAt)
{
    /// <summary>
    /// An empty, unsuccessful reply that only echoes the routing fields.
    /// </summary>
    public HubDataResponse(string? correlationId, string userId, string forUserId, string forGroupId, string command)
        : this(correlationId, userId, forUserId, forGroupId, command, string.Empty, false, null)
    {
    }

    /// <summary>
    /// A reply not yet stamped on arrival, so ReceivedAt stays null.
    /// </summary>
    public HubDataResponse(string? correlationId, string userId, string forUserId, string forGroupId,
        string command, string dataJson, bool isSuccess)
        : this(correlationId, userId, forUserId, forGroupId, command, dataJson, isSuccess, null)
    {
    }

    /// <summary>
    /// CorrelationId is the only nullable routing field, and every constructor passes it through
    /// unchanged.
    /// </summary>
    public string? CorrelationId { get; set; } = correlationId;
    public string UserId { get; set; } = userId;
    public string ForUserId { get; set; } = forUserId;
    public string ForGroupId { get; set; } = forGroupId;
    public string Command { get; set; } = command;
    public string DataJson { get; set; } = dataJson;
    public bool IsSuccess { get; set; } = isSuccess;
    public DateTimeOffset? ReceivedAt { get; set; } = receivedAt;
}
