/*
 * Immutable positional record holding an integer id, a date with no time part and a decimal total.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record NotaEntradaByStoreDayDTO
(
    int LojaId,
    DateOnly Data,
    decimal ValorTotal
);
