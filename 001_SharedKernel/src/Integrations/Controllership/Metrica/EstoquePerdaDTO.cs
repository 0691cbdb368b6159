/*
 * Same four-decimal shape as EstoqueConsumoDTO, but a separate record type, so the two never
 * compare equal.
 */
namespace SharedKernel.Integrations.Controllership.Metrica;

public record EstoquePerdaDTO(
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
