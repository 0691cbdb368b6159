/*
 * Immutable positional record that carries a SetorMercadologico id, its description string and a
 * decimal VendaLiquida.
 */
namespace SharedKernel.Integrations.Controllership.RealTime;

public record VendaPdvSetorMercadologicoDTO(
    int SetorMercadologicoId,
    string SetorMercadologicoDescricao,
    decimal VendaLiquida
);
