/*
 * Immutable record with value equality that pairs a section id and description with four decimal
 * cost figures; it only carries data and computes nothing.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoqueQuebraBySectionDTO(
    int SetorMercadologicoId,
    string SetorMercadologicoDescricao,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
