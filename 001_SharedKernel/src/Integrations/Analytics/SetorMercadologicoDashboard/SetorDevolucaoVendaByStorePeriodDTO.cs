/*
 * Positional record pairing a store id with a decimal total.
 */
namespace SharedKernel.Integrations.Analytics.SetorMercadologicoDashboard;

public record SetorDevolucaoVendaByStorePeriodDTO(int LojaId, decimal ValorTotal);
