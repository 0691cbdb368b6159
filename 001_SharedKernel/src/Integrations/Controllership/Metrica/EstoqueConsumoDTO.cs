/*
 * Positional record of four decimal costs, compared by value; nothing stops negative amounts.
 */
namespace SharedKernel.Integrations.Controllership.Metrica;

public record EstoqueConsumoDTO(
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
