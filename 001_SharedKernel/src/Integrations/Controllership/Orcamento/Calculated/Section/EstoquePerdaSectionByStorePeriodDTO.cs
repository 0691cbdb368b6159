/*
 * Immutable positional record with the same seven fields as EstoqueConsumoSectionByStorePeriodDTO,
 * equal whenever every field matches.
 */
namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Section;

public record EstoquePerdaSectionByStorePeriodDTO(
    int    LojaId,
    int    SetorMercadologicoId,
    int    SetorMercadologicoNivel,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto);
