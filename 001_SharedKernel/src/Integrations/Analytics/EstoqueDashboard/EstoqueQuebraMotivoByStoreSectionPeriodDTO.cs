/*
 * Immutable positional record for one Motivo row: an Id plus four decimal costs in ComImposto and
 * SemImposto pairs.
 */
namespace SharedKernel.Integrations.Analytics.EstoqueDashboard
{
    public record EstoqueQuebraMotivoByStoreSectionPeriodDTO(
        int Id,
        string Motivo,
        decimal CustoComImposto,
        decimal CustoSemImposto,
        decimal CustoMedioComImposto,
        decimal CustoMedioSemImposto
        );
}
