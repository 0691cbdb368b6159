/*
 * Carries one row of decimal figures per LojaId and SetorMercadologicoId as an immutable
 * positional record. The figures come in four groups, and each group has ComImposto and SemImposto
 * values in both plain and Medio forms.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

/// <summary>
/// As a positional record, two instances are equal only when all eighteen values match, and
/// deconstruction follows this parameter order.
/// </summary>
public record EstoqueByStoreSectionDTO(
    int LojaId,
    int SetorMercadologicoId,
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
