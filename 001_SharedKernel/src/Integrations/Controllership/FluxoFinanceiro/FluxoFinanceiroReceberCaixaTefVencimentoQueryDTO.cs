/*
 * Holds one row of decimal amounts tied to three integer ids, a text field and a date. Its
 * init-only properties can be set only during construction, and record equality compares every
 * property value.
 */
namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

public record FluxoFinanceiroReceberCaixaTefVencimentoQueryDTO
{
    public int LojaId { get; init; }
    public int TipoCartaoTefId { get; init; }
    public int TipoRecebivelId { get; init; }
    /// <summary>
    /// Defaults to an empty string, so an instance built without setting it does not hold null
    /// here.
    /// </summary>
    public string Bandeira { get; init; } = string.Empty;
    public DateOnly Data { get; init; }
    public decimal Valor { get; init; }
    public decimal ValorJuros { get; init; }
    public decimal ValorMulta { get; init; }
    public decimal ValorDesconto { get; init; }
    public decimal ValorTaxa { get; init; }
    public decimal ValorRecebido { get; init; }
    public decimal TaxaPrevista { get; init; }
    public decimal ValorTaxaPrevista { get; init; }
}
