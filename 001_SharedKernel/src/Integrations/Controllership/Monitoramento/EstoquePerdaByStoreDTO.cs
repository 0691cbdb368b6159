/*
 * Immutable positional record holding four decimal cost values keyed by LojaId; records with equal
 * values compare equal.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoquePerdaByStoreDTO(
    int LojaId,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto);
