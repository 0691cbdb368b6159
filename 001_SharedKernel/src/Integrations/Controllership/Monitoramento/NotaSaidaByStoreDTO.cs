/*
 * Immutable positional record pairing a LojaId with a decimal ValorTotal.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record NotaSaidaByStoreDTO(int LojaId, decimal ValorTotal);
