/*
 * Record of LojaId and four decimal costs, one more distinct type with this shape.
 */
namespace SharedKernel.Integrations.Analytics.LojaDashboard
{
    public record EstoqueQuebraByStorePeriodDTO(
        int LojaId,
        decimal CustoComImposto,
        decimal CustoSemImposto,
        decimal CustoMedioComImposto,
        decimal CustoMedioSemImposto
    );
}
