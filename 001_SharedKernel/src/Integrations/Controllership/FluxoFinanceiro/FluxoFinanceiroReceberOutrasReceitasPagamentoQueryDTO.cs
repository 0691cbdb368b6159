/*
 * A record with init-only properties holding LojaId, a DateOnly and five decimal amounts.
 */
namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

/// <summary>
/// Values are set through an object initializer and no constructor requires them, so unset
/// properties keep 0 or DateOnly.MinValue.
/// </summary>
public record FluxoFinanceiroReceberOutrasReceitasPagamentoQueryDTO
{
    public int LojaId { get; init; }
    public DateOnly Data { get; init; }
    public decimal Valor { get; init; }
    public decimal ValorDesconto { get; init; }
    public decimal ValorMulta { get; init; }
    public decimal ValorJuros { get; init; }
    public decimal ValorRecebido { get; init; }
}
