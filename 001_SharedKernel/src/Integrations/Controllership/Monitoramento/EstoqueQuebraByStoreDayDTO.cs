/*
 * Per-store, per-day variant, where a store id plus a DateOnly date key the same four decimal
 * costs.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoqueQuebraByStoreDayDTO(
    int LojaId,
    DateOnly Data,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
