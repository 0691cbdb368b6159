/*
 * An immutable positional record holding LojaId, a DateOnly and five decimal amounts, compared by
 * value.
 */
namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

public record FluxoFinanceiroReceberCreditoRotativoVencimentoQueryDTO(
    int LojaId,
    DateOnly Data,
    decimal Valor,
    decimal ValorDesconto,
    decimal ValorJuros,
    decimal ValorMulta,
    decimal ValorRecebido);
