/*
 * Immutable positional record pairing a string Natureza with a decimal Valor, compared by value.
 */
namespace SharedKernel.Integrations.Controllership.Metrica;

public record ContaPagarByNaturezaDTO(
    string Natureza,
    decimal Valor
);
