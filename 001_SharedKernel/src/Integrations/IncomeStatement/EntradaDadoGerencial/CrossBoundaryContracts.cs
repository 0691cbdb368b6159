/*
 * Immutable positional records carrying per-store, per-date totals for costs, sales and sell-out,
 * plus one record per payment; being records, they compare by value, so two instances with equal
 * fields are equal.
 */
namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoGerencial
{
    public record VendaCustoByStoreDateDTO(
        int LojaId,
        DateOnly Data,
        decimal CustoComImposto,
        decimal CustoSemImposto,
        decimal CustoMedioComImposto,
        decimal CustoMedioSemImposto);

    public record VendaPdvByStoreDateDTO(
        int LojaId,
        DateOnly Data,
        decimal VendaBruta,
        decimal VendaCancelada,
        decimal ValorDesconto);

    public record VendaSellOutByStoreDateDTO(
        int LojaId,
        DateOnly Data,
        decimal ValorSellOut);
}

namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoFinanceiro
{
    /// <summary>
    /// Keyed by a 64-bit Id rather than store and date, and its document number and note may be
    /// null.
    /// </summary>
    public record AdiantamentoFornecedorByPaymentDTO(
        long Id,
        int LojaId,
        int PessoaId,
        int TipoMovimentoId,
        string? NumeroDocumento,
        DateOnly Data,
        decimal ValorBruto,
        string? Observacao);
}
