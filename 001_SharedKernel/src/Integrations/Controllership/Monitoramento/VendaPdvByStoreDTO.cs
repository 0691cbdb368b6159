/*
 * Immutable record of integers LojaId and QuantidadeCupom plus a decimal VendaLiquida, compared by
 * value.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record VendaPdvByStoreDTO(
    int LojaId,
    int QuantidadeCupom,
    decimal VendaLiquida
);
