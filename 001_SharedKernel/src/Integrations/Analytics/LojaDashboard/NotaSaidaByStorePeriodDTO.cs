/*
 * Immutable record pairing an int LojaId with a decimal ValorTotal; two instances are equal when
 * both values match.
 */
namespace SharedKernel.Integrations.Analytics.LojaDashboard;

public record NotaSaidaByStorePeriodDTO(
    int LojaId,
    decimal ValorTotal);
