/*
 * Positional record pairing a SetorMercadologicoId and its description with four decimal cost
 * values; two instances are equal when all six members match.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoqueConsumoBySectionDTO(
    int SetorMercadologicoId,
    string SetorMercadologicoDescricao,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto);
