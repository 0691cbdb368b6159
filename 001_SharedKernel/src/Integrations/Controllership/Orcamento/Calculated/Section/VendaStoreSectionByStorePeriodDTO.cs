/*
 * Immutable positional record keyed by three ints and carrying five decimal amounts; two instances
 * with equal fields compare equal.
 */
namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Section;

public record VendaStoreSectionByStorePeriodDTO(
    int LojaId,
    int SetorMercadologicoId,
    int SetorMercadologicoNivel,
    decimal VendaLiquida,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
