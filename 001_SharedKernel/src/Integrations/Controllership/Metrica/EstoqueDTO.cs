/*
 * Positional record pairing a DateOnly with sixteen decimals in four groups (Estoque,
 * QuantidadeMediaVenda, Troca, CestaBasica), each holding ComImposto and SemImposto values plus
 * their Medio variants.
 */
namespace SharedKernel.Integrations.Controllership.Metrica;

/// <summary>
/// Constructor and deconstruction follow declaration order, so inserting a parameter shifts every
/// positional caller.
/// </summary>
public record EstoqueDTO(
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
