/*
 * Positional record holding one decimal ValorTotal per LojaId, Data and SetorMercadologicoId.
 */
namespace SharedKernel.Integrations.Controllership.LimiteCompra;

public record LimiteNotaEntradaBySectionDTO(
    int LojaId,
    DateOnly Data,
    int SetorMercadologicoId,
    decimal ValorTotal
);
