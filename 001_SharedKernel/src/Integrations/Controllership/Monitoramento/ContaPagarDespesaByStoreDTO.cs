/*
 * Immutable positional record pairing an int LojaId with a decimal ValorBruto.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record ContaPagarDespesaByStoreDTO(int LojaId, decimal ValorBruto);
