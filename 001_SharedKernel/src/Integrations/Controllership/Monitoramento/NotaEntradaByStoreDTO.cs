/*
 * Immutable positional record pairing one integer id with a decimal total.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record NotaEntradaByStoreDTO
(
    int LojaId,
    decimal ValorTotal
);
