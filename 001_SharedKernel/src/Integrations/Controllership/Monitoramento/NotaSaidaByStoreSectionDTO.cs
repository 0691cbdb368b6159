/*
 * Immutable record holding a decimal ValorTotal per LojaId and SetorMercadologicoId.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record NotaSaidaByStoreSectionDTO(int LojaId, int SetorMercadologicoId, decimal ValorTotal);
