namespace SharedKernel.Application.Abstractions;

/// <summary>
/// Specification for agent AI service
/// </summary>
public interface IAgentAIService
{
    /// <summary>
    /// Execute prompt with data
    /// </summary>
    /// <param name="data">Data object</param>
    /// <param name="prompt">Prompt string</param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Response string</returns>
    Task<string> ExecuteAsync(
        object data,
        string prompt,
        CancellationToken cancellationToken);
}
