/*
 * Immutable positional record that holds one LojaId and four decimal cost figures, with and
 * without imposto.
 */
namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Store;

public record EstoqueConsumoStoreByStorePeriodDTO(int LojaId, decimal CustoComImposto, decimal CustoSemImposto, decimal CustoMedioComImposto, decimal CustoMedioSemImposto);
