/*
 * Immutable positional record pairing a DateOnly Data with a decimal Valor, compared by value.
 */
namespace SharedKernel.Integrations.Controllership.Metrica;

public record ContaReceberByDayDTO(
    DateOnly Data,
    decimal Valor
);
