/*
 * Positional record pairing an integer id and a date with four decimal amounts; equality compares
 * all six.
 */
namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

public record FluxoFinanceiroReceberChequeEmissaoQueryDTO(
    int LojaId,
    DateOnly Data,
    decimal Valor,
    decimal ValorDesconto,
    decimal ValorJuros,
    decimal ValorMulta
);
