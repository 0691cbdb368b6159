/*
 * Same four cost values as EstoquePerdaByStoreDTO, but keyed by both LojaId and
 * SetorMercadologicoId.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoquePerdaByStoreSectionDTO(
    int LojaId,
    int SetorMercadologicoId,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto);
