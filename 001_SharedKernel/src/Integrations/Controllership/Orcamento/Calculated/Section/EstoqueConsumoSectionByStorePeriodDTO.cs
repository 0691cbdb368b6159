/*
 * Immutable positional record with two integer keys, a level number and four decimal amounts,
 * compared field by field.
 */
namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Section;

public record EstoqueConsumoSectionByStorePeriodDTO(
    int    LojaId,
    int    SetorMercadologicoId,
    int    SetorMercadologicoNivel,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto);
