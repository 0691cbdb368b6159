/*
 * Same shape as EstoqueConsumoByStorePeriodDTO, but record equality also checks type, so matching
 * values across them stay unequal.
 */
namespace SharedKernel.Integrations.Analytics.LojaDashboard
{
    public record EstoquePerdaByStorePeriodDTO(
        int LojaId,
        decimal CustoComImposto,
        decimal CustoSemImposto,
        decimal CustoMedioComImposto,
        decimal CustoMedioSemImposto
    );
}
