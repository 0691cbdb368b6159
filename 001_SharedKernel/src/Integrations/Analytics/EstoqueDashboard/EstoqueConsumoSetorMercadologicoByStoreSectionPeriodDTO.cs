/*
 * Positional record with value-based equality, holding a SetorMercadologicoId, a description, a
 * decimal quantity and four decimal cost figures.
 */
namespace SharedKernel.Integrations.Analytics.EstoqueDashboard;

public record EstoqueConsumoSetorMercadologicoByStoreSectionPeriodDTO(
    int SetorMercadologicoId,
    string Descricao,
    decimal Quantidade,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
