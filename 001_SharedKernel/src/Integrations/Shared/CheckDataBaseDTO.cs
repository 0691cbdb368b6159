/*
 * Immutable record with one Version string; instances are equal when strings match.
 */
namespace SharedKernel.Integrations.Shared;

public record CheckDataBaseDTO(string Version);
