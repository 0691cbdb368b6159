/*
 * Record with init-only properties for one query row of ids, a label, a date and six amounts. An
 * object initializer may set any subset, and unset numbers stay 0.
 */
namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

public record FluxoFinanceiroReceberCaixaTefPagamentoQueryDTO
{
    public int LojaId { get; init; }

    public int TipoCartaoTefId { get; init; }

    public int TipoRecebivelId { get; init; }

    /// <summary>
    /// Starts empty rather than null, so readers need no null check when an initializer leaves it
    /// unset.
    /// </summary>
    public string Bandeira { get; init; } = string.Empty;

    public DateOnly Data { get; init; }

    public decimal Valor { get; init; }

    public decimal ValorJuros { get; init; }

    public decimal ValorMulta { get; init; }

    public decimal ValorDesconto { get; init; }

    public decimal ValorTaxa { get; init; }

    public decimal ValorRecebido { get; init; }
}
