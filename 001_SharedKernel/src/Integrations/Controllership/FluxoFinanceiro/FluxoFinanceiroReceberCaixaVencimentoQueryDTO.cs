/*
 * Positional record of twelve values: two integer ids, a text value, a date and eight decimal
 * amounts. The constructor requires all of them, and equality compares each one.
 */
namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

public record FluxoFinanceiroReceberCaixaVencimentoQueryDTO(
    int LojaId,
    int FormaPagamentoId,
    string FormaPagamento,
    DateOnly Data,
    decimal Valor,
    decimal ValorJuros,
    decimal ValorMulta,
    decimal ValorDesconto,
    decimal ValorTaxa,
    decimal ValorRecebido,
    decimal TaxaPrevista,
    decimal ValorTaxaPrevista
);
