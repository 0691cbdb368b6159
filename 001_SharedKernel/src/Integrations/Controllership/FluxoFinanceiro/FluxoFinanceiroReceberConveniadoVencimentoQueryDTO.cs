namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

/// <summary>
/// Recebimentos de conveniados agrupados por loja e pela data de vencimento da parcela.
/// </summary>
public record FluxoFinanceiroReceberConveniadoVencimentoQueryDTO
{
    public int LojaId { get; init; }
    /// <summary>
    /// Data here is the instalment due date, not the payment date, so this record has no
    /// ValorRecebido.
    /// </summary>
    public DateOnly Data { get; init; }
    public decimal Valor { get; init; }
    public decimal ValorDesconto { get; init; }
    public decimal ValorMulta { get; init; }
    public decimal ValorJuros { get; init; }
}
