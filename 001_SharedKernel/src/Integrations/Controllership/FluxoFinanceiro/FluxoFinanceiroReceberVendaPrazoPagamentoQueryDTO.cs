/*
 * A positional record holding LojaId, a DateOnly and four decimal amounts, with no ValorRecebido.
 */
namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

public record FluxoFinanceiroReceberVendaPrazoPagamentoQueryDTO(
    int LojaId,
    DateOnly Data,
    decimal Valor,
    decimal ValorDesconto,
    decimal ValorJuros,
    decimal ValorMulta);
