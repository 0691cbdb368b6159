/*
 * Positional record of four decimal cost values for one LojaId and SetorMercadologicoId pair.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoqueConsumoByStoreSectionDTO(
    int LojaId,
    int SetorMercadologicoId,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto);
