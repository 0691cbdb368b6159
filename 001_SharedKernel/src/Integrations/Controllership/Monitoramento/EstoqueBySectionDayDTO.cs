/*
 * Holds one day's stock figures for one sector id as an immutable record with no behaviour of its
 * own.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

/// <summary>
/// Equality compares all eighteen values; each of the four measures comes as four decimals, with
/// and without tax, plain and average.
/// </summary>
public record EstoqueBySectionDayDTO(
    int SetorMercadologicoId,
    DateOnly Data,
    decimal EstoqueComImposto,
    decimal EstoqueSemImposto,
    decimal EstoqueMedioComImposto,
    decimal EstoqueMedioSemImposto,
    decimal QuantidadeMediaVendaComImposto,
    decimal QuantidadeMediaVendaSemImposto,
    decimal QuantidadeMediaVendaMedioComImposto,
    decimal QuantidadeMediaVendaMedioSemImposto,
    decimal TrocaComImposto,
    decimal TrocaSemImposto,
    decimal TrocaMedioComImposto,
    decimal TrocaMedioSemImposto,
    decimal CestaBasicaComImposto,
    decimal CestaBasicaSemImposto,
    decimal CestaBasicaMedioComImposto,
    decimal CestaBasicaMedioSemImposto
);
