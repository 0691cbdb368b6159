/*
 * Holds one SetorMercadologicoId, its description and sixteen decimal figures as an immutable
 * positional record with no behavior of its own.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

/// <summary>
/// Equal field values make two instances equal. Positional construction and deconstruction follow
/// this parameter order, and since the sixteen figures share the decimal type, reordering them
/// still compiles but silently swaps values.
/// </summary>
public record EstoqueBySectionDTO(
    int SetorMercadologicoId,
    string SetorMercadologicoDescricao,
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
    decimal CestaBasicaMedioSemImposto);
