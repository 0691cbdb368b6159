/*
 * Immutable record of LojaId, a DateOnly Data, QuantidadeCupom and decimal VendaLiquida; equality
 * covers all four.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record VendaPdvByStoreDayDTO(
    int LojaId,
    DateOnly Data,
    int QuantidadeCupom,
    decimal VendaLiquida
);
