/*
 * A record with init-only properties holding the same members as the OutrasReceitas pagamento
 * record.
 */
namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

/// <summary>
/// Both records list the same members, but record equality also compares the runtime type, so
/// instances of the two never compare equal.
/// </summary>
public record FluxoFinanceiroReceberOutrasReceitasVencimentoQueryDTO
{
    public int LojaId { get; init; }
    public DateOnly Data { get; init; }
    public decimal Valor { get; init; }
    public decimal ValorDesconto { get; init; }
    public decimal ValorMulta { get; init; }
    public decimal ValorJuros { get; init; }
    public decimal ValorRecebido { get; init; }
}
