/*
 * Immutable positional record pairing a DateOnly Data with a decimal Valor; equality compares
 * both.
 */
namespace SharedKernel.Integrations.Controllership.Metrica;

public record ContaPagarByDayDTO(
    DateOnly Data,
    decimal Valor
);
