/*
 * Immutable positional record that pairs a LojaId with an integer PrazoMedioDia, compared by
 * value.
 */
namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Store;

public record ContaReceberByPrazoMedioDiaByStoreDTO(int LojaId, int PrazoMedioDia);
