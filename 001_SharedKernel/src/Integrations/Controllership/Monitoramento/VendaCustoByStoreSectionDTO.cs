/*
 * Immutable positional record holding decimal sales and cost amounts for one LojaId and
 * SetorMercadologicoId pair, with value-based equality.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record VendaCustoByStoreSectionDTO(
    int LojaId,
    int SetorMercadologicoId,
    decimal VendaLiquida,
    decimal VendaComOferta,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
