/*
 * Holds the same four decimal cost figures as the section record, keyed by a store id only.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoqueQuebraByStoreDTO(
    int LojaId,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
