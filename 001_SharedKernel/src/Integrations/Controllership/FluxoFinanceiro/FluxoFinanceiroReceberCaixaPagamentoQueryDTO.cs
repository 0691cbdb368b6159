/*
 * Immutable positional record holding one query row of ids, a label, a date and six decimal
 * amounts.
 */
namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

public record FluxoFinanceiroReceberCaixaPagamentoQueryDTO(
    int LojaId,
    int TipoRecebivelId,
    string TipoRecebivel,
    DateOnly Data,
    decimal Valor,
    decimal ValorJuros,
    decimal ValorMulta,
    decimal ValorDesconto,
    decimal ValorTaxa,
    decimal ValorRecebido
);
