/*
 * Holds one immutable row of sixteen decimal figures for a single LojaId and DateOnly, in four
 * groups that each come as ComImposto and SemImposto, plain and Medio.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

/// <summary>
/// As a positional record it compares by value, so rows with the same store, date and figures are
/// equal.
/// </summary>
public record EstoqueByStoreDayDTO(
    int LojaId,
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
