/*
 * Same store-and-sector shape as VendaCustoByStoreSectionDTO but without VendaComOferta; equality
 * compares all seven values.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record VendaCustoByStoreSectionResumeDTO(
    int LojaId,
    int SetorMercadologicoId,
    decimal VendaLiquida,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
