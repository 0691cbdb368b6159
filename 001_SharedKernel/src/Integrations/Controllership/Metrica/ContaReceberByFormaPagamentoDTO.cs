/*
 * Immutable positional record pairing a string FormaPagamento with a decimal Valor; equality
 * covers both.
 */
namespace SharedKernel.Integrations.Controllership.Metrica;

public record ContaReceberByFormaPagamentoDTO(
    string FormaPagamento,
    decimal Valor
);
