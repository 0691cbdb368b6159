/*
 * Immutable record keyed by SetorMercadologicoId, holding an integer QuantidadeCupom and a decimal
 * VendaLiquida.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record VendaPdvBySectionDTO(
    int SetorMercadologicoId,
    int QuantidadeCupom,
    decimal VendaLiquida
);
