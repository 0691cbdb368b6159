/*
 * Immutable positional record holding an integer id, a date with no time part and a decimal total,
 * compared by value.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record NotaEntradaBySectionDayDTO
(
    int SetorMercadologicoId,
    DateOnly Data,
    decimal ValorTotal
);
