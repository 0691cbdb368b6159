/*
 * Immutable positional record for one SetorMercadologicoId row with Quantidade and four decimal
 * costs; record equality compares every field by value.
 */
namespace SharedKernel.Integrations.Analytics.EstoqueDashboard
{
    public record EstoqueQuebraSetorMercadologicoByStoreSectionPeriodDTO(
        int SetorMercadologicoId,
        string Descricao,
        decimal Quantidade,
        decimal CustoComImposto,
        decimal CustoSemImposto,
        decimal CustoMedioComImposto,
        decimal CustoMedioSemImposto
        );
}
