/*
 * Same fields as the consumo record (SetorMercadologicoId, description, quantity, four decimal
 * costs), but declared as its own type.
 */
namespace SharedKernel.Integrations.Analytics.EstoqueDashboard;

public record EstoquePerdaSetorMercadologicoByStoreSectionPeriodDTO(
    int SetorMercadologicoId,
    string Descricao, 
    decimal Quantidade,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
