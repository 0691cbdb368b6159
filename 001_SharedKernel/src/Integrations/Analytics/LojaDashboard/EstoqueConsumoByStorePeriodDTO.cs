/*
 * Immutable record of LojaId plus four decimal cost fields, equal when all five match.
 */
namespace SharedKernel.Integrations.Analytics.LojaDashboard
{
    public record EstoqueConsumoByStorePeriodDTO(
        int LojaId,
        decimal CustoComImposto,
        decimal CustoSemImposto,
        decimal CustoMedioComImposto,
        decimal CustoMedioSemImposto
    );
}
