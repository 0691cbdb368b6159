namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

/// <summary>
/// Recebimentos de conveniados agrupados por loja e pela data de pagamento da parcela.
/// </summary>
public record FluxoFinanceiroReceberConveniadoPagamentoQueryDTO
{
    /// <summary>
    /// Rows are fixed once built, and two rows with the same values compare equal.
    /// </summary>
    public int LojaId { get; init; }
    public DateOnly Data { get; init; }
    public decimal Valor { get; init; }
    public decimal ValorDesconto { get; init; }
    public decimal ValorMulta { get; init; }
    public decimal ValorJuros { get; init; }
    /// <summary>
    /// Given separately from Valor, which it is never computed from here.
    /// </summary>
    public decimal ValorRecebido { get; init; }
}
