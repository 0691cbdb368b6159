/*
 * Immutable positional record pairing a date with no time part and a decimal total.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record NotaSaidaByDayDTO
(
    DateOnly Data,
    decimal ValorTotal
);
