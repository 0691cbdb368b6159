/*
 * Contract for sending OneSignal push and email messages to external ids, each call returning a
 * bool.
 */
namespace SharedKernel.Application.Abstractions;

public interface IOneSignalService
{
    Task<bool> PostPushAsync(string templateId, string contents, string[] externalIds);
    Task<bool> PostEmailAsync(string templateId, string[] externalIds, string subject, string body);
}
