/*
 * Holds one store's figures as an immutable positional record: an integer store key, then sixteen
 * decimal amounts, four measures each in four variants.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

/// <summary>
/// As a positional record it compares by value over all seventeen members, and any constructor call
/// or deconstruction relies on parameter order, so reordering parameters changes what those callers
/// get.
/// </summary>
public record EstoqueByStoreDTO(
    int LojaId,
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
