/*
 * Has the same components as LimiteNotaEntradaBySectionDTO but is a distinct type, so instances of
 * the two never compare equal.
 */
namespace SharedKernel.Integrations.Controllership.LimiteCompra;

public record LimiteNotaSaidaBySectionDTO(
    int LojaId,
    DateOnly Data,
    int SetorMercadologicoId,
    decimal ValorTotal
);
