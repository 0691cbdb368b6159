/*
 * Immutable record holding, for one DateOnly Data, sixteen decimal figures: Estoque,
 * QuantidadeMediaVenda, Troca and CestaBasica, each in ComImposto and SemImposto forms, both plain
 * and Medio.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

/// <summary>
/// Positional parameters mean callers pass all seventeen values in declared order, and record
/// equality compares every one of them.
/// </summary>
public record EstoqueByDayDTO(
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
