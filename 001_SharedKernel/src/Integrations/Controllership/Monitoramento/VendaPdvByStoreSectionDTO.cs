/*
 * Immutable record of integers LojaId, SetorMercadologicoId and QuantidadeCupom plus decimal
 * VendaLiquida; equality covers all four.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record VendaPdvByStoreSectionDTO(
    int LojaId,
    int SetorMercadologicoId,
    int QuantidadeCupom,
    decimal VendaLiquida
);
