/*
 * Immutable positional record carrying decimal figures for one LojaId and SetorMercadologicoId
 * pair.
 */
namespace SharedKernel.Integrations.Controllership.LimiteCompra;

/// <summary>
/// Each measure comes as ComImposto and SemImposto variants, and value equality compares all
/// fourteen components.
/// </summary>
public record LimiteEstoqueByStoreSectionDTO(
    int LojaId,
    int SetorMercadologicoId,
    decimal EstoqueComImposto,
    decimal EstoqueSemImposto,
    decimal EstoqueMedioComImposto,
    decimal EstoqueMedioSemImposto,
    decimal TrocaComImposto,
    decimal TrocaSemImposto,
    decimal TrocaMedioComImposto,
    decimal TrocaMedioSemImposto,
    decimal CestaBasicaComImposto,
    decimal CestaBasicaSemImposto,
    decimal CestaBasicaMedioComImposto,
    decimal CestaBasicaMedioSemImposto
);
