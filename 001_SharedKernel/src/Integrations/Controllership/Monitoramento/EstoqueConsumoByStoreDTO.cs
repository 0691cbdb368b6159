/*
 * Positional record keyed by LojaId alone, holding four decimal cost values with value-based
 * equality.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoqueConsumoByStoreDTO(
    int LojaId,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto);
