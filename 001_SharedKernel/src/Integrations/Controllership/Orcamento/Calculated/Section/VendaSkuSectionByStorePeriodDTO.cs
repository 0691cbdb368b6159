/*
 * Positional record of four ints, where value equality compares all four fields.
 */
namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Section;

public record VendaSkuSectionByStorePeriodDTO(
    int LojaId,
    int SetorMercadologicoId,
    int SetorMercadologicoNivel,
    int SKU
);
