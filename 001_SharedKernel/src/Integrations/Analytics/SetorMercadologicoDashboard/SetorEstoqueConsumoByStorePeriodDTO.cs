/*
 * Positional record holding an integer LojaId and four decimal values, with value-based equality.
 */
namespace SharedKernel.Integrations.Analytics.SetorMercadologicoDashboard;

public record SetorEstoqueConsumoByStorePeriodDTO(
    int LojaId,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
