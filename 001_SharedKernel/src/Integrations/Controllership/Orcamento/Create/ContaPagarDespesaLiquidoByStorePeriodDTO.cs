/*
 * Immutable positional record that pairs a LojaId with a decimal ValorLiquido, compared by value.
 */
namespace SharedKernel.Integrations.Controllership.Orcamento.Create;

public record ContaPagarDespesaLiquidoByStorePeriodDTO(int LojaId, decimal ValorLiquido);
