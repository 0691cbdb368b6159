/*
 * Immutable record holding only a LojaId and its decimal ValorTotal.
 */
namespace SharedKernel.Integrations.Analytics.SetorMercadologicoDashboard;

public record SetorNotaSaidaByStorePeriodDTO(int LojaId, decimal ValorTotal);
